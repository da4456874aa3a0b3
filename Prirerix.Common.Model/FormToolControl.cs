/*
 * Holds one form field as a serializable entity: ids, sort and page numbers, a mandatory flag,
 * optional display conditions, audit values, and links to its parent FormTool and its info and
 * option lists.
 */
using System.Collections.Generic;
using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

/// <summary>
/// Field of a form tool: control type, where the value is saved and when it is shown.
/// </summary>
[Serializable]
public class FormToolControl : BaseEntity
{
    public int Id { get; set; }
    public int FormToolId { get; set; }
    public int DataSaveTypeId { get; set; }
    public bool AllowMultipleTickets { get; set; }
    public int FieldControlId { get; set; }
    public int SortOrder { get; set; }
    public int PageNumber { get; set; }
    public bool IsMandatory { get; set; }
    public int? FieldIdToSave { get; set; }
    /// <summary>
    /// The three DisplayBy values may each be null, and nothing here requires them to be set
    /// together.
    /// </summary>
    public int? DisplayByTicketTypeId { get; set; }
    public int? DisplayByField { get; set; }
    public string DisplayByFieldValue { get; set; }
    public int? CreatedBy { get; set; }
    public int? ModifiedBy { get; set; }
    public DateTime? CreatedDate { get; set; }
    public DateTime? ModifiedDate { get; set; }
    public virtual FormTool FormTool { get; set; }
    public virtual IList<FormToolControlInfo> FormToolControlInfos { get; set; }
    public virtual IList<FormToolControlOption> FormToolControlOptions { get; set; }
}

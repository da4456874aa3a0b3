/*
 * Describes one option of a form tool control: the string ValueToSave, its SortOrder, an optional
 * ticket type id and the HasOptionText flag. Its per-language texts are in
 * FormToolControlOptionInfos, and FormToolControl navigates back to the control.
 */
using System;
using System.Collections.Generic;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

[Serializable]
public class FormToolControlOption : BaseEntity
{
    public int Id { get; set; }
    public int FormToolControlId { get; set; }
    public bool HasOptionText { get; set; }
    public int? TicketTypeId { get; set; }
    /// <summary>
    /// SortOrder is a non-nullable int, so options created without an explicit order all share 0.
    /// </summary>
    public int SortOrder { get; set; }
    public string ValueToSave { get; set; }
    public int? CreatedBy { get; set; }
    public int? ModifiedBy { get; set; }
    public DateTime? CreatedDate { get; set; }
    public DateTime? ModifiedDate { get; set; }
    public virtual FormToolControl FormToolControl { get; set; }
    public virtual ICollection<FormToolControlOptionInfo> FormToolControlOptionInfos { get; set; }
}

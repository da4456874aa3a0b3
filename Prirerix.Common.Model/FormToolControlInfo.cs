/*
 * Holds the title and field description of a form tool control in one language. FormToolControlId
 * and LanguageId tie the row to its control and language, and FormToolControl navigates back to
 * the control.
 */
using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

[Serializable]
public class FormToolControlInfo : BaseEntity
{
    public int Id { get; set; }
    public int FormToolControlId { get; set; }
    public int LanguageId { get; set; }
    public string TitleText { get; set; }
    public string FieldDescription { get; set; }
    /// <summary>
    /// The audit ids and dates are all nullable, so a row can exist with no creator or creation
    /// date recorded.
    /// </summary>
    public int? CreatedBy { get; set; }
    public int? ModifiedBy { get; set; }
    public DateTime? CreatedDate { get; set; }
    public DateTime? ModifiedDate { get; set; }
    public virtual FormToolControl FormToolControl { get; set; }
}

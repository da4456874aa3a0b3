/*
 * Holds the text and description of a form tool control option in one language.
 * FormToolControlOptionId and LanguageId link it to its option and language, and
 * FormToolControlOption navigates back; unlike LocationInfo, it does not implement
 * IGlobalizedEntity.
 */
using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

[Serializable]
public class FormToolControlOptionInfo : BaseEntity
{
    public int Id { get; set; }
    public int FormToolControlOptionId { get; set; }
    public int LanguageId { get; set; }
    public string OptionText { get; set; }
    public string OptionDescription { get; set; }
    public int? CreatedBy { get; set; }
    public int? ModifiedBy { get; set; }
    public DateTime? CreatedDate { get; set; }
    public DateTime? ModifiedDate { get; set; }
    public virtual FormToolControlOption FormToolControlOption { get; set; }
}

/*
 * Stores the HubSpot internal value that an organizer's field maps to. OrganizerId is required,
 * while FieldId and TicketFieldId are both nullable.
 */
using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

/// <summary>
/// Maps an organizer's field to a HubSpot property.
/// </summary>
[Serializable]
public class HubSpotField : BaseEntity
{
    public int Id { get; set; }
    public int OrganizerId { get; set; }
    public int? FieldId { get; set; }
    public string HubSpotInternalValue { get; set; }
    public int? CreatedBy { get; set; }
    public int? ModifiedBy { get; set; }
    public DateTime CreatedDate { get; set; }
    public DateTime? ModifiedDate { get; set; }
    /// <summary>
    /// HubSpotEntryType is a plain int rather than an enum type, so an unset value reads as 0.
    /// </summary>
    public int HubSpotEntryType { get; set; }
    public int? TicketFieldId { get; set; }
    public virtual Organizer Organizer { get; set; }
}

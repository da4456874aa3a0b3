/*
 * Stores one organizer's badge settings as a single text value, linked by OrganizerId.
 */
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

[System.Serializable]
public class BadgeSettings : BaseEntity
{
    public int Id { get; set; }
    public int OrganizerId { get; set; }
    public string SettingsText { get; set; }

    public Organizer Organizer { get; set; }
}

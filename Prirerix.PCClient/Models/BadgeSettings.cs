/*
 * Per-organizer badge settings row for sync; its id and deleted flag are nullable.
 */
namespace Prirerix.PCClient.Models
{
    using Base;

    public class BadgeSettings : SyncModel
    {
        public int? BadgeSettingsId { get; set; }

        public bool? IsDeleted { get; set; }

        public int OrganizerId { get; set; }

        public string SettingsText { get; set; }
    }
}

/*
 * Contract for badge settings kept per organizer: counting, lookups by id, ids or organizer,
 * asynchronous insert, update and delete, and two sync calls.
 */
using System.Collections.Generic;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.BusinessLogic.Interfaces
{
    public interface IBadgeSettingsBusinessLogic
    {
        int CountBadgeSettingsOfOrganizer(int organizerId);

        Task InsertBadgeSettings(BadgeSettings badgeSettings);

        Task DeleteBadgeSettings(int id);

        Task UpdateBadgeSettings(BadgeSettings badgeSettings);

        IDictionary<int, BadgeSettings> GetBadgeSettingsByBadgeSettingsIds(List<int> ids);

        BadgeSettings GetBadgeSettingsById(int id);

        IList<BadgeSettings> GetBadgeSettingsByOrganizerId(int organizerId);

        Task SyncBadgeSettingsToOnline();

        /// <summary>
        /// Unlike the event and event-group sync calls, this one takes numberToSkip before
        /// numberToTake.
        /// </summary>
        Task SyncBadgeSettings(int organizerId, int numberToSkip, int numberToTake);
    }
}

/*
 * Declares badge settings storage with single and list insert and update, lookups by id, by
 * organizer and by id list, list deletion, and a query for settings to synchronize.
 */
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces;

public interface IBadgeSettingsRepository : IPcClientRepository
{
    void InsertBadgeSettings(BadgeSettings badgeSettings);
    void UpdateBadgeSettings(BadgeSettings badgeSettings);
    void InsertBadgeSettingsList(IList<BadgeSettings> badgeSettingsList);
    void UpdateBadgeSettingsList(IList<BadgeSettings> badgeSettingsList);

    /// <summary>
    /// GetBadgeSettingsByBadgeSettingsIds and GetBadgeSettingsByIds share one signature: a
    /// List&lt;int&gt; goes in and an int-keyed dictionary comes out.
    /// </summary>
    IDictionary<int, BadgeSettings> GetBadgeSettingsByBadgeSettingsIds(List<int> ids);

    BadgeSettings? GetBadgeSettingsById(int id);

    IList<BadgeSettings> GetBadgeSettingsByOrganizerId(int organizerId);

    void DeleteBadgeSettings(IList<BadgeSettings> badgeSettingsList);

    IList<BadgeSettings> GetBadgeSettingsToSynchronize();
    IDictionary<int, BadgeSettings> GetBadgeSettingsByIds(List<int> ids);
}

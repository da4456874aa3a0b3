namespace Prirerix.PCClient.Models.Extensions;

public static class BadgeSettingsExtensions
{
    /// <summary>
    /// Copies the values the API model carries onto the local BadgeSettings.
    /// </summary>
    public static void MapBadgeSettingsApiModel(this BadgeSettings badgeSettings, Prirerix.Common.ApiModels.BadgeSettings.BadgeSettingsApiModel badgeSettingsApiModel)
    {
        // The local Id stays; the server's id is kept in BadgeSettingsId and the layout as JSON.
        badgeSettings.BadgeSettingsId = badgeSettingsApiModel.Id;
        badgeSettings.OrganizerId = badgeSettingsApiModel.OrganizerId;
        badgeSettings.SettingsText = System.Text.Json.JsonSerializer.Serialize(badgeSettingsApiModel.BadgeDetails);
    }
}

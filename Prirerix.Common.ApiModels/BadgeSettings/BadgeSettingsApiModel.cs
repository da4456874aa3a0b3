/*
 * Exposes stored badge settings by copying the two identifiers and parsing the settings JSON text
 * into badge details with System.Text.Json. By default that parser matches property names
 * case-sensitively, and it throws when the text is null.
 */
using Prirerix.Common.Model;
using System.Text.Json;

namespace Prirerix.Common.ApiModels.BadgeSettings;

public class BadgeSettingsApiModel
{
    public int Id { get; set; }
    public int OrganizerId { get; set; }

    public BadgeDetailsApiModel BadgeDetails { get; set; }

    #region Constructors

    public BadgeSettingsApiModel()
    { }

    public BadgeSettingsApiModel(Model.BadgeSettings badgeSettings)
    {
        Id = badgeSettings.Id;
        OrganizerId = badgeSettings.OrganizerId;
        BadgeDetails = JsonSerializer.Deserialize<BadgeDetailsApiModel>(badgeSettings.SettingsText);
    }
    #endregion Constructors
}

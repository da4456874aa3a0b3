namespace Prirerix.PCClient.Models.Extensions;

public static class LocationExtensions
{
    /// <summary>
    /// Copies the values the API model carries onto the local Location.
    /// </summary>
    public static void MapLocationApiModel(this Location location, Prirerix.Common.ApiModels.Location.LocationApiModel locationApiModel)
    {
        location.Id = locationApiModel.Id;
        location.IsActive = locationApiModel.IsActive;
        location.CountryId = locationApiModel.CountryId;
        location.StandardLanguageId = locationApiModel.StandardLanguageId;
        location.OrganizerId = locationApiModel.OrganizerId;
    }
}

/*
 * Copies one language's name and address for a location from the API model onto the local
 * LocationInfo, including its Id, LocationId and LanguageId.
 */
namespace Prirerix.PCClient.Models.Extensions;

public static class LocationInfoExtensions
{
    /// <summary>
    /// Copies the values the API model carries onto the local LocationInfo.
    /// </summary>
    public static void MapLocationInfoApiModel(this LocationInfo locationInfo, Prirerix.Common.ApiModels.LocationInfo.LocationInfoApiModel locationInfoApiModel)
    {
        locationInfo.Id = locationInfoApiModel.Id;
        locationInfo.LocationId = locationInfoApiModel.LocationId;
        locationInfo.LanguageId = locationInfoApiModel.LanguageId;
        locationInfo.Name = locationInfoApiModel.Name;
        locationInfo.Street = locationInfoApiModel.Street;
        // Street and StreetNumber stay separate columns; they are not joined into one address line
        // here.
        locationInfo.StreetNumber = locationInfoApiModel.StreetNumber;
        locationInfo.PostalCode = locationInfoApiModel.PostalCode;
        locationInfo.City = locationInfoApiModel.City;
    }
}

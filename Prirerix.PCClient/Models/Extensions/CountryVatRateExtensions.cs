namespace Prirerix.PCClient.Models.Extensions;

public static class CountryVatRateExtensions
{
    /// <summary>
    /// Copies the values the API model carries onto the local CountryVatRate.
    /// </summary>
    public static void MapCountryVatRateApiModel(this CountryVatRate countryVatRate, Prirerix.Common.ApiModels.CountryVatRate.CountryVatRateApiModel countryVatRateApiModel)
    {
        countryVatRate.Id = countryVatRateApiModel.Id;
        countryVatRate.CountryId = countryVatRateApiModel.CountryId;
        countryVatRate.VatRate = countryVatRateApiModel.VatRate;
        countryVatRate.StartingFrom = countryVatRateApiModel.StartingFrom;
    }
}

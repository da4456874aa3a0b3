/*
 * Contract for syncing country VAT rates and reading one country's rate for a given date.
 */
namespace Prirerix.PCClient.BusinessLogic.Interfaces
{
    public interface ICountryVatRateBusinessLogic
    {
        Task SyncCountryVatRates();

        decimal GetCountryVatRate(int countryId, DateTime dateFrom);
    }
}

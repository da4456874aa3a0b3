/*
 * Declares storage of country VAT rates: a full list read, single and batch insert and update, and
 * a rate lookup.
 */
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces;

public interface ICountryVatRateRepository : IPcClientRepository
{
    IList<CountryVatRate> GetCountryVatRates();

    void InsertCountryVatRates(IList<CountryVatRate> countryVatRates);
    void InsertCountryVatRate(CountryVatRate countryVatRate);
    void UpdateCountryVatRates(IList<CountryVatRate> countryVatRates);
    void UpdateCountryVatRate(CountryVatRate countryVatRate);

    /// <summary>
    /// Takes a country id and a starting date, and returns a non-nullable decimal rather than a
    /// record.
    /// </summary>
    decimal GetCountryVatRate(int countryId, DateTime dateFrom);
}

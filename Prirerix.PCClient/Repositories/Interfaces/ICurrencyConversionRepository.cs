/*
 * Declares currency conversion storage: a read of all conversions, single and batch insert and
 * update, and a targeted query.
 */
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces;

public interface ICurrencyConversionRepository : IPcClientRepository
{
    IList<CurrencyConversion> GetAllCurrencyConversions();

    void InsertCurrencyConversions(IList<CurrencyConversion> currencyConversions);

    void InsertCurrencyConversion(CurrencyConversion currencyConversion);

    void UpdateCurrencyConversions(IList<CurrencyConversion> currencyConversions);

    void UpdateCurrencyConversion(CurrencyConversion currencyConversion);

    /// <summary>
    /// Currencies are passed as strings, one source code and a list of target codes.
    /// </summary>
    IList<CurrencyConversion> GetCurrencyConversions(string currencyFrom, IList<string> currenciesTo);
}

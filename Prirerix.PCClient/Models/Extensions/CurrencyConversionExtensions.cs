/*
 * Copies a currency conversion from the API model onto the local entity, overwriting Id so the row
 * takes the server's key.
 */
namespace Prirerix.PCClient.Models.Extensions;

public static class CurrencyConversionExtensions
{
    /// <summary>
    /// Copies the values the API model carries onto the local CurrencyConversion.
    /// </summary>
    public static void MapCurrencyConversionApiModel(this CurrencyConversion currencyConversion, Prirerix.Common.ApiModels.CurrencyConversion.CurrencyConversionApiModel currencyConversionApiModel)
    {
        currencyConversion.Id = currencyConversionApiModel.Id;
        // The API's CurrencyFrom and CurrencyTo values are stored under the Id-named columns
        // without any lookup.
        currencyConversion.CurrencyIdFrom = currencyConversionApiModel.CurrencyFrom;
        currencyConversion.CurrencyIdTo = currencyConversionApiModel.CurrencyTo;
        currencyConversion.Factor = currencyConversionApiModel.Factor;
    }
}

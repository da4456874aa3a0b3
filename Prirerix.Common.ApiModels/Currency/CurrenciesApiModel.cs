/*
 * Wraps a list of currency API models so a set of currencies travels as one object.
 */
using System.Collections.Generic;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.Currency
{
    /// <summary>
    /// Currencies API model
    /// </summary>
    public class CurrenciesApiModel
    {
        public IList<CurrencyApiModel> Currencies { get; set; }
    }
}

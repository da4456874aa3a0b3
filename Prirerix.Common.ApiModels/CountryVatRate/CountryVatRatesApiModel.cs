/*
 * Wraps a list of country VAT rates. The list stays null until a caller assigns it.
 */
using System.Collections.Generic;
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Extensions;

namespace Prirerix.Common.ApiModels.CountryVatRate
{
    public class CountryVatRatesApiModel
    {
        public List<CountryVatRateApiModel> CountryVatRates { get; set; }

        public CountryVatRatesApiModel()
        {
        }
    }
}

/*
 * Carries a list of currency conversion models together with whatever the shared BaseApiModel base
 * adds.
 */
using System.Collections.Generic;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.CurrencyConversion
{
    /// <summary>
    /// Currency Conversion API model
    /// </summary>
    public class CurrencyConversionsApiModel : BaseApiModel
    {
        public IList<CurrencyConversionApiModel> CurrencyConversions { get; set; }
    }
}

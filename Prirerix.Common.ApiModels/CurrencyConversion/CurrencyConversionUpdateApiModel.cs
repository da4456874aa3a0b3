/*
 * Same fields and validation as the base currency conversion, under a separate type name.
 */
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.CurrencyConversion
{
    public class CurrencyConversionUpdateApiModel : CurrencyConversionApiModel
    {
        public CurrencyConversionUpdateApiModel() : base()
        {

        }
    }
}

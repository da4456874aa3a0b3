/*
 * Pairs a currency code with a decimal turnover amount.
 */
namespace Prirerix.Common.ApiModels.Base
{
    public class TurnoverByCurrencyApiModel
    {
        public string Currency { get; set; }

        public decimal Amount { get; set; }
    }
}

/*
 * Computes the service overhead on a price: a percentage commission plus a per-click amount,
 * raised to a minimum fee. VAT is added on that overhead unless VAT on commission is switched off.
 */
using Prirerix.Common.Model.Objects.Interfaces;

namespace Prirerix.Common.Model.Objects.Extensions
{
    public static class PriceExtensions
    {
        public static IPriceOverhead CalculateOverhead(this decimal price, string currency, decimal commission, decimal clickPrice, decimal minimumFee, decimal overheadVatPercentage, bool noVatOnCommission)
        {
            var p = new PriceOverhead
            {
                OverheadAmount = price * commission / 100 + clickPrice
            };

            if (p.OverheadAmount < minimumFee)
            {
                // overhead is too small, customer will pay minimal fee
                p.OverheadAmount = minimumFee;
            }

            // For example, price 100, commission 2 and click 0.5 give 2.5, which a minimum of 3
            // raises to 3. VAT of 20 percent then gives 0.6.
            p.OverheadVatAmount = !noVatOnCommission && overheadVatPercentage > 0 ? p.OverheadAmount * overheadVatPercentage / 100 : 0;

            return p;

        }
    }
}

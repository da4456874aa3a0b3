/*
 * Holds an overhead amount together with its VAT amount, both as decimals, behind IPriceOverhead.
 */
using Prirerix.Common.Model.Objects.Interfaces;

namespace Prirerix.Common.Model.Objects
{
    public class PriceOverhead : IPriceOverhead
    {
        public decimal OverheadAmount { get; set; }
        public decimal OverheadVatAmount { get; set; }
    }
}

/*
 * Overhead amount and its VAT amount for a price.
 */
namespace Prirerix.Common.Model.Objects.Interfaces
{
    public interface IPriceOverhead
    {
        decimal OverheadAmount { get; set; }

        decimal OverheadVatAmount { get; set; }
    }
}

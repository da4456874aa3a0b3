/*
 * Contract for a fee with an Id, an optional fixed price and an optional percentage.
 */
namespace Prirerix.Common.Model.Interfaces
{
    public interface IDeliveryPaymentFee
    {
        int Id { get; set; }

        decimal? Price { get; set; }

        decimal? CostPercentage { get; set; }
    }
}

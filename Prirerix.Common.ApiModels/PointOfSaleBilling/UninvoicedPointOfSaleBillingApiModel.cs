/*
 * Summary for one point of sale: a count of orders and a total amount, set through the
 * three-argument constructor or by assignment.
 */
namespace Prirerix.Common.ApiModels.PointOfSaleBilling
{
    public class UninvoicedPointOfSaleBillingApiModel
    {
        #region Properties

        public int PointOfSaleId { get; set; }

        public int NumberOfOrders { get; set; }

        public decimal TotalAmount { get; set; }

        #endregion

        #region Ctor

        public UninvoicedPointOfSaleBillingApiModel()
        {

        }

        /// <summary>
        /// Stores the three arguments as given, with no check that the count or amount is
        /// non-negative.
        /// </summary>
        public UninvoicedPointOfSaleBillingApiModel(int pointOfSaleId, int numberOfOrders, decimal totalAmount)
        {
            PointOfSaleId = pointOfSaleId;
            NumberOfOrders = numberOfOrders;
            TotalAmount = totalAmount;
        }

        #endregion
    }
}

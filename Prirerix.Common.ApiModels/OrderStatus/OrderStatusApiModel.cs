/*
 * Carries one order status as an id and a description.
 */
namespace Prirerix.Common.ApiModels.OrderStatus
{
    public class OrderStatusApiModel
    {
        public int Id { get; set; }
        public string Description { get; set; }
    }
}

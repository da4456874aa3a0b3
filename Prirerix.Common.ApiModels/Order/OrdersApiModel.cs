/*
 * Wraps a list of OrderApiModel items under the OrderList property.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.Order
{
    public class OrdersApiModel
    {
        public IList<OrderApiModel> OrderList { get; set; }
    }
}

/*
 * Wraps a list of order statuses in one property.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.OrderStatus
{
    public class OrderStatusesApiModel
    {
        public IList<OrderStatusApiModel> OrderStatuses { get; set; }
    }
}

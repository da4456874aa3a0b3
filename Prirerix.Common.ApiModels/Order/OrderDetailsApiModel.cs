/*
 * Order with payment totals, address and tickets added. The Model.Order constructor only runs the
 * OrderApiModel copy, so PaidAmount, AmountToBePaid, AddressDetails and Tickets keep their
 * defaults until the caller sets them.
 */
using System.Collections.Generic;
using Prirerix.Common.ApiModels.Address;
using Prirerix.Common.ApiModels.Ticket;

namespace Prirerix.Common.ApiModels.Order
{
    public class OrderDetailsApiModel : OrderApiModel
    {
        public decimal PaidAmount { get; set; }
        public decimal AmountToBePaid { get; set; }
        public AddressApiModel AddressDetails { get; set; }
        public IList<TicketApiModel> Tickets { get; set; }

        public OrderDetailsApiModel()
        {
        }

        public OrderDetailsApiModel(Model.Order order) : base(order)
        {
        }
    }
}

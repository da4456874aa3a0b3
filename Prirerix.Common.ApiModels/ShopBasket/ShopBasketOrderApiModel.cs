/*
 * Order model that adds the order's tickets as ShopBasketTicketApiModel items after the base
 * constructor has mapped the order itself.
 */
using System.Collections.Generic;
using Prirerix.Common.ApiModels.Order;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.ShopBasket
{
	public class ShopBasketOrderApiModel : OrderApiModel
	{
		public  IList<ShopBasketTicketApiModel> Tickets { get; set; } = new List<ShopBasketTicketApiModel>();

		public ShopBasketOrderApiModel()
		{
		}

		public ShopBasketOrderApiModel(Model.Order order) : base(order)
		{
			// A null ticket collection returns early, leaving Tickets as the empty list from its
			// initializer.
			if (order.Tickets == null)
				return;
			Tickets = new List<ShopBasketTicketApiModel>();
			foreach (Model.Ticket ticket in order.Tickets)
			{
				ShopBasketTicketApiModel ticketApiModel = new ShopBasketTicketApiModel(ticket);
				Tickets.Add(ticketApiModel);
			}
		}
	}
}

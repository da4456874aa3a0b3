/*
 * Basket ticket with no members of its own. TicketApiModel does all the mapping.
 */
using Prirerix.Common.ApiModels.Ticket;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.ShopBasket
{
	public class ShopBasketTicketApiModel : TicketApiModel
	{
		public ShopBasketTicketApiModel()
		{
		}

		public ShopBasketTicketApiModel(Model.Ticket ticket) : base(ticket)
		{
		}
	}
}

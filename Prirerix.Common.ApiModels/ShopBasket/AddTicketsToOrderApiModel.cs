/*
 * Adds tickets to an existing order. The confirmation email flag is false when omitted.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.ShopBasket
{
	public class AddTicketsToOrderApiModel
	{
		[Required]
		public IList<TicketToAddToShopBasketOrderApiModel> TicketsToAdd { get; set; }

		public bool SendOrderConfirmationEmail { get; set; }
	}
}

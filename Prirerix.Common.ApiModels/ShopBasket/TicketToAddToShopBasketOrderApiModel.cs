/*
 * Carries one ticket request for a basket order: ticket type, quantity, optional seat and zone,
 * and an optional entry time range, checked by a class-level validation attribute.
 */
using System;
using Prirerix.Common.ApiModels.ValidationAttributes.ShopBasket;

namespace Prirerix.Common.ApiModels.ShopBasket
{
	[ValidateTicketToAddToShopBasketOrderApiModel]
	public class TicketToAddToShopBasketOrderApiModel
	{
		public int TicketTypeId { get; set; }

		public int? SeatId { get; set; }

		public int? ZoneId { get; set; }

		public int Quantity { get; set; }

		public DateTime? TimOfEntryFrom { get; set; }

		public DateTime? TimOfEntryTo { get; set; }
	}
}

/*
 * Basket order that can also list unlocked ticket type ids parsed from a promotion.
 */
using System.Collections.Generic;
using System.Linq;
using Prirerix.Common.ApiModels.Promotion;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.ShopBasket
{
	public class ShopBasketPromotionOrderApiModel : ShopBasketOrderApiModel
	{
		public IList<int> UnlockedTicketTypes { get; set; }

		public ShopBasketPromotionOrderApiModel()
		{
		}

		public ShopBasketPromotionOrderApiModel(Model.Order order) : base(order)
		{
		}

		public ShopBasketPromotionOrderApiModel(Model.Order order, Model.Promotion promotion) : base(order)
		{
			if (string.IsNullOrEmpty(promotion.UnlockTicketTypeGroup))
				return;
			// Splits the group on commas and drops empty or non-numeric parts, so "3,,x,7" gives
			// [3, 7]. The result is a fixed-size array. When the group is empty,
			// UnlockedTicketTypes stays null.
			UnlockedTicketTypes = promotion.UnlockTicketTypeGroup
				?.Split(',')
				?.Where(ttg => !string.IsNullOrEmpty(ttg) && int.TryParse(ttg, out _))
				?.Select(int.Parse)
				?.ToArray();
		}
	}
}

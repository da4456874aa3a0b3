/*
 * Matches promotions to tickets and prices a ticket after a promotion. IsPromoApplicable tries
 * tiers from the most specific to the broadest: the promotion's own ticket type, the promotion
 * ticket-type set, the unlock set, then event, event group and organizer. PriceAfterPromotion
 * derives the reduced price and reports through an out parameter how much was taken off.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prirerix.Common.Model.Interfaces.Extensions
{
    public static class IPromotionExtensions
    {
        public static bool IsPromoApplicable(this IPromotion promotion, int? organizerId, HashSet<int> eventGroupIds, int? eventId, int? ticketTypeId, HashSet<int> promotionTicketTypeIds = null, HashSet<int> unlockTicketTypeIds = null)
        {
            if (promotion.TicketTypeId != null && promotion.TicketTypeId == ticketTypeId)
            {
                return true;
            }
            // direct ticket type
            else if (ticketTypeId != null && (promotionTicketTypeIds?.Count > 0) && promotionTicketTypeIds.Contains((int)ticketTypeId))
            {
                return true;
            }
            // unlocked ticket type
            else if (ticketTypeId != null && (unlockTicketTypeIds?.Count > 0) && unlockTicketTypeIds.Contains((int)ticketTypeId))
            {
                return true;
            }
            else if (promotion.TicketTypeId == null && promotionTicketTypeIds?.Count == 0 && unlockTicketTypeIds?.Count == 0 && promotion.EventId != null && promotion.EventId == eventId)
            {
                return true;
            }
            else if ((eventGroupIds?.Count > 0) && promotion.TicketTypeId == null && promotionTicketTypeIds?.Count == 0 && unlockTicketTypeIds?.Count == 0 && promotion.EventGroupId != null && eventGroupIds.Contains(promotion.EventGroupId.Value))
            {
                return true;
            }
            else if (promotion.TicketTypeId == null && promotion.EventId == null && promotion.EventGroupId == null && promotionTicketTypeIds?.Count == 0 && unlockTicketTypeIds?.Count == 0 && promotion.OrganizerId == organizerId)
            {
                return true;
            }

            return false;
        }

        public static decimal PriceAfterPromotion(this IPromotion promotion, decimal ticketTypePrice, out decimal amountReduced)
        {
            // The starting price is the promotion's fixed price when it has one, otherwise the
            // ticket type's price.
            decimal priceAfterPromo = promotion.Price ?? ticketTypePrice;

            // An unlock promotion ignores any promotion price and keeps the ticket type's price
            // unless a discount follows.
            if (promotion.IsUnlockTicketType == true)
            {
                priceAfterPromo = ticketTypePrice;
            }

            if (promotion.IsDiscount && !promotion.IsDiscountInPercentage)
            {
                // A fixed discount is clamped at zero, so a price of 20 with a discount of 25
                // gives 0.
                priceAfterPromo = Math.Max((ticketTypePrice - (promotion.Discount ?? 0)), 0);
            }
            else if (promotion.IsDiscountInPercentage)
            {
                // Discount is read as a percent, so a price of 20 with a discount of 25 gives 20 -
                // 5 = 15.
                decimal discountValue = (promotion.Discount ?? 0) / 100;
                decimal discount = ticketTypePrice * discountValue;
                priceAfterPromo = ticketTypePrice - discount;
            }

            // When a promotion price is above the ticket price, the reduction is reported as 0
            // rather than negative.
            amountReduced = Math.Max((ticketTypePrice - priceAfterPromo), 0);

            // A voucher keeps the full ticket price, but amountReduced still reports the computed
            // reduction.
            if (promotion.IsVoucher == true)
                return ticketTypePrice;

            return Math.Max(priceAfterPromo, 0);
        }

        public static void ApplyOrderPromotion(this IPromotion promotion, IList<ITicket> tickets)
        {
            // Unfinished in the source: OrderLevel is a bool, not an amount.
            // decimal discount = promotion.OrderLevel;
        }

    }
}

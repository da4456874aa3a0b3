/*
 * Fills a local Promotion from either of two API shapes, a detail view and a plain view. Two
 * overloads with the same name copy the same scalar fields and derive IsUnlockTicketType the same
 * way. Only the plain-view overload also rebuilds the promotion's two ticket type link lists from
 * id collections. The detail-view overload leaves any lists already on the entity as they were.
 * Both write to the entity in place and return nothing.
 */
namespace Prirerix.PCClient.Models.Extensions;

public static class PromotionExtensions
{
    /// <summary>
    /// Copies the values the API model carries onto the local Promotion.
    /// </summary>
    public static void MapPromotionApiModel(this Promotion promotion, Prirerix.Common.ApiModels.Promotion.PromotionDetailViewApiModel promotionDetailViewApiModel)
    {
        // The API Id needs an explicit cast to int to fit the local key.
        promotion.Id = (int)promotionDetailViewApiModel.Id;
        promotion.OrganizerId = promotionDetailViewApiModel.OrganizerId;
        promotion.EventId = promotionDetailViewApiModel.EventId;
        promotion.TicketTypeId = promotionDetailViewApiModel.TicketTypeId;
        promotion.EventGroupId = promotionDetailViewApiModel.EventGroupId;
        promotion.IsDiscount = promotionDetailViewApiModel.IsDiscount;
        promotion.IsDiscountInPercentage = promotionDetailViewApiModel.IsDiscountInPercentage;
        promotion.Discount = promotionDetailViewApiModel.Discount;
        promotion.Price = promotionDetailViewApiModel.Price;
        promotion.MaxDiscountedTicketsPerOrder = promotionDetailViewApiModel.MaxDiscountedTicketsPerOrder;
        promotion.MaxNumberOfTicketsPerEvent = promotionDetailViewApiModel.MaxNumberOfTicketsPerEvent;
        promotion.TotalPromoTickets = promotionDetailViewApiModel.TotalPromoTickets;
        promotion.Description = promotionDetailViewApiModel.Description;
        // Only the DateTime part of the API's offset value is kept. The clock time stays as given
        // and the offset is dropped, not converted to local or UTC time.
        promotion.DateCreated = promotionDetailViewApiModel.DateCreated.DateTime;
        promotion.IsUserDefined = promotionDetailViewApiModel.IsUserDefined;
        promotion.OrderLevel = promotionDetailViewApiModel.OrderLevel;
        promotion.IsVoucher = promotionDetailViewApiModel.IsVoucher;
        promotion.Start = promotionDetailViewApiModel.Start;
        promotion.Stop = promotionDetailViewApiModel.Stop;
        promotion.IsAlwaysValid = promotionDetailViewApiModel.IsAlwaysValid;
        // IsUnlockTicketType is derived, not copied. It is true only when UnlockTicketTypeGroup is
        // present and holds at least one item, so a null group and an empty group both give false.
        promotion.IsUnlockTicketType = promotionDetailViewApiModel.UnlockTicketTypeGroup?.Any() == true;
    }

    /// <summary>
    /// Copies the values the API model carries onto the local Promotion.
    /// </summary>
    public static void MapPromotionApiModel(this Promotion promotion, Prirerix.Common.ApiModels.Promotion.PromotionViewApiModel promotionViewApiModel)
    {
        // Same field-for-field copy as the detail-view overload; keep the two in step when a field
        // is added.
        promotion.Id = (int)promotionViewApiModel.Id;
        promotion.OrganizerId = promotionViewApiModel.OrganizerId;
        promotion.EventId = promotionViewApiModel.EventId;
        promotion.TicketTypeId = promotionViewApiModel.TicketTypeId;
        promotion.EventGroupId = promotionViewApiModel.EventGroupId;
        promotion.IsDiscount = promotionViewApiModel.IsDiscount;
        promotion.IsDiscountInPercentage = promotionViewApiModel.IsDiscountInPercentage;
        promotion.Discount = promotionViewApiModel.Discount;
        promotion.Price = promotionViewApiModel.Price;
        promotion.MaxDiscountedTicketsPerOrder = promotionViewApiModel.MaxDiscountedTicketsPerOrder;
        promotion.MaxNumberOfTicketsPerEvent = promotionViewApiModel.MaxNumberOfTicketsPerEvent;
        promotion.TotalPromoTickets = promotionViewApiModel.TotalPromoTickets;
        promotion.Description = promotionViewApiModel.Description;
        promotion.DateCreated = promotionViewApiModel.DateCreated.DateTime;
        promotion.IsUserDefined = promotionViewApiModel.IsUserDefined;
        promotion.OrderLevel = promotionViewApiModel.OrderLevel;
        promotion.IsVoucher = promotionViewApiModel.IsVoucher;
        promotion.Start = promotionViewApiModel.Start;
        promotion.Stop = promotionViewApiModel.Stop;
        promotion.IsAlwaysValid = promotionViewApiModel.IsAlwaysValid;
        promotion.IsUnlockTicketType = promotionViewApiModel.UnlockTicketTypeGroup?.Any() == true;
        // The link list is rebuilt, not merged, and a null group yields an empty list. Each id in
        // TicketTypesGroup becomes a new PromotionTicketType that carries the promotion's Id.
        // These lines must stay after the Id assignment, because the lambdas read promotion.Id
        // when ToList runs. Example: Id 7 with group [3, 5] gives links (7, 3) and (7, 5).
        // Duplicate ids give duplicate links.
        promotion.PromotionTicketTypes = (promotionViewApiModel.TicketTypesGroup ?? []).Select(id => new PromotionTicketType { PromotionId = promotion.Id, TicketTypeId = id }).ToList();
        // Built the same way from UnlockTicketTypeGroup. The list is non-empty exactly when
        // IsUnlockTicketType was set true above.
        promotion.UnlockedTicketTypes = (promotionViewApiModel.UnlockTicketTypeGroup ?? []).Select(id => new UnlockedPromotionTicketType { PromotionId = promotion.Id, TicketTypeId = id }).ToList();
    }
}

/*
 * Declares storage for promotions. It reads them by id, by promotion code id, by id list with
 * optional unlock and promotion ticket types, and by organizer, with single and bulk insert and
 * update. It also counts and lists an organizer's promotions still to synchronize.
 */
using System.Collections.Generic;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces
{
    public interface IPromotionRepository : IPcClientRepository
    {
        Promotion GetPromotionById(int promotionId, bool includePromotionCodes = false);
        Promotion GetPromotionByPromotionCodeId(int promotionCodeId);
        IDictionary<int, Promotion> GetPromotionsByIds(IList<int> promotionIds, bool includeUnlockTicketTypes = false, bool includePromotionTicketTypes = false);
        IList<Promotion> GetPromotionsOfOrganizer(int organizerId, bool includePromotionCodes = false);
        int CountPromotionsOfOrganizer(int organizerId);
        void InsertPromotions(IList<Promotion> promotions);
        void InsertPromotion(Promotion promotion);
        void UpdatePromotions(IList<Promotion> promotions);
        void UpdatePromotion(Promotion pointOfSale);
        /// <summary>
        /// Paired with CountPromotionsOfOrganizerToSynchronize, which takes the same organizer id.
        /// </summary>
        IList<Promotion> GetPromotionsOfOrganizerToSynchronize(int organizerId);
        int CountPromotionsOfOrganizerToSynchronize(int organizerId);
    }
}

/*
 * Declares storage for promotion codes. It reads codes by id, by promotion, by code text, or by
 * code and organizer, and inserts, updates and deletes them singly, in bulk or for a whole
 * promotion. It also generates unused code strings and counts usage per promotion.
 */
using System.Collections.Generic;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces
{
    public interface IPromotionCodeRepository : IPcClientRepository
    {
        PromotionCode GetPromotionCodeById(int promotionCodeId, bool includePromotionCodeCodes = false);
        IDictionary<int, PromotionCode> GetPromotionCodesByIds(IList<int> promotionCodeIds);
        IList<PromotionCode> GetPromotionCodesOfPromotion(int promotionId, bool includePromotionCodeCodes = false);
        void InsertPromotionCodes(IList<PromotionCode> promotionCodes);
        void InsertPromotionCode(PromotionCode promotionCode);
        void UpdatePromotionCodes(IList<PromotionCode> promotionCodes);
        void UpdatePromotionCode(PromotionCode pointOfSale);
        void DeletePromotionCodes(IList<PromotionCode> promotionCodes);
        void DeletePromotionCode(PromotionCode promotionCode);
        void DeletePromotionCodesOfPromotion(int promotionId);
        /// <summary>
        /// Returns code strings, not records; numberOfPromotionCodes sets how many are requested.
        /// </summary>
        IList<string> GetUnusedPromotionCode(int numberOfPromotionCodes, int length = 10);
        /// <summary>
        /// GetPromotionCodes maps each code string to a single record, but this method maps each
        /// string to a list, so one code text may match several records.
        /// </summary>
        IDictionary<string, List<PromotionCode>> GetPromotionCodesByCodes(IList<string> promotionCodes, bool includePromotions = false, bool includeUnlockTicketTypes = false);
        IDictionary<string, PromotionCode> GetPromotionCodes(IList<string> codes);
        int CountNumberOfOrderLevelPromotionsUsed(int promotionId);
        IDictionary<int, int> CountUsedPromotionCodesOfPromotions(IList<int> promotionIds);
        PromotionCode GetPromotionCode(string code, int organizerId);
        int CountNotCancelledTicketsOfPromotionCode(string promotionCode, int organizerId, int eventId);
    }
}

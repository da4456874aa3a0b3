/*
 * Declares storage for links between promotions and ticket types: single and bulk insert and
 * update, and deletion by promotion id, ticket type id or both.
 */
using System.Collections.Generic;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces
{
    public interface IPromotionTicketTypeRepository : IPcClientRepository
    {
        void InsertPromotionTicketTypes(IList<PromotionTicketType> promotionTicketTypes);
        void InsertPromotionTicketType(PromotionTicketType promotionTicketType);
        void UpdatePromotionTicketTypes(IList<PromotionTicketType> promotionTicketTypes);
        void UpdatePromotionTicketType(PromotionTicketType promotionTicketType);
        /// <summary>
        /// Both ids are optional int? values of the same type, so pass them by name to keep a
        /// ticket type id out of the promotion slot.
        /// </summary>
        void DeletePromotionTicketTypes(int? promotionId = null, int? ticketTypeId = null);
    }
}

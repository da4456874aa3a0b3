/*
 * Declares storage for promotion ticket-type unlock records: bulk insert, a lookup over ticket
 * type ids that returns grouped lists, and a delete filtered by promotion and ticket type.
 */
using System.Collections.Generic;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces;

public interface IUnlockedPromotionTicketTypeRepository : IPcClientRepository
{
    void InsertUnlockedPromotionTicketTypes(IList<UnlockedPromotionTicketType> unlockedPromotionTicketTypes);
    IDictionary<int, List<UnlockedPromotionTicketType>> GetUnlockedByPromotionTicketTypesByTicketTypeIds(IList<int> ticketTypeIds);
    void DeleteUnlockedPromotionTicketTypes(int? promotionId = null, int? ticketTypeId = null);
}

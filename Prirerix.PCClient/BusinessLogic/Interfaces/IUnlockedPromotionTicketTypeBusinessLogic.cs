/*
 * Declares a lookup that returns, for each ticket type id, a list of unlocked-by-promotion
 * records.
 */
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.BusinessLogic.Interfaces;

public interface IUnlockedPromotionTicketTypeBusinessLogic
{
    IDictionary<int, List<UnlockedPromotionTicketType>> GetUnlockedByPromotionTicketTypesByTicketTypeIds(
        IList<int> ticketTypeIds);
}

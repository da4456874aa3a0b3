/*
 * Business-logic layer that answers lookups of unlocked promotion ticket types by handing them
 * straight to the injected repository.
 */
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.BusinessLogic
{
    public class UnlockedPromotionTicketTypeBusinessLogic : IUnlockedPromotionTicketTypeBusinessLogic
    {
        private readonly IUnlockedPromotionTicketTypeRepository _unlockedPromotionTicketTypeRepository;

        public UnlockedPromotionTicketTypeBusinessLogic(
            IUnlockedPromotionTicketTypeRepository unlockedPromotionTicketTypeRepository
        )
        {
            _unlockedPromotionTicketTypeRepository = unlockedPromotionTicketTypeRepository;
        }


        /// <summary>
        /// The result, an int-keyed dictionary holding a list per key, is exactly what the
        /// repository returns. Nothing is filtered, merged or cached here.
        /// </summary>
        public IDictionary<int, List<UnlockedPromotionTicketType>> GetUnlockedByPromotionTicketTypesByTicketTypeIds(
            IList<int> ticketTypeIds
        )
        {
            return _unlockedPromotionTicketTypeRepository.GetUnlockedByPromotionTicketTypesByTicketTypeIds(
                ticketTypeIds
            );
        }
    }
}

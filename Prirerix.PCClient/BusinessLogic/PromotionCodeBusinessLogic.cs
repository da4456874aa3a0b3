/*
 * Looks up a single promotion code in the local store by passing its id to the code repository.
 */
using Prirerix.Common.Business.Services;
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.BusinessLogic
{
    public class PromotionCodeBusinessLogic : IPromotionCodeBusinessLogic
    {
        private readonly VellaTro _vellaTro;
        private readonly IPromotionCodeRepository _promotionCodeRepository;

        public PromotionCodeBusinessLogic(
            VellaTro vellaTro,
            IPromotionRepository promotionRepository,
            IPromotionCodeRepository promotionCodeRepository)
        {
            _vellaTro = vellaTro;
            _promotionCodeRepository = promotionCodeRepository;
        }

        /// <summary>
        /// Returns what the repository gives for the id; no API call is made here, even when a
        /// connection exists.
        /// </summary>
        public PromotionCode GetPromotionCodeById(int id)
        {
            return _promotionCodeRepository.GetPromotionCodeById(id);
        }
    }
}

/*
 * Maps Model.PromotionCode to an IPromotionCodeApiModel, copying the id, promotion id, code text
 * and used flag unchanged; no validation attributes apply.
 */
using Prirerix.Common.ApiModels.Base.Interfaces;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.Base
{
    public class PromotionCodeApiModel : IPromotionCodeApiModel
    {
        public long Id { get; set; }
        public long PromotionId { get; set; }
        public string Code { get; set; }
        public bool IsUsed { get; set; }

        public PromotionCodeApiModel() { }

        /// <summary>
        /// The code text is copied as is, with no trimming or null handling.
        /// </summary>
        public PromotionCodeApiModel(Model.PromotionCode promotionCode)
        {
            Id = promotionCode.Id;
            PromotionId = promotionCode.PromotionId;
            Code = promotionCode.Code;
            IsUsed = promotionCode.IsUsed;
        }
    }
}

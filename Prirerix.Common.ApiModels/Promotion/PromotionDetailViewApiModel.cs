/*
 * Promotion view extended with its promotion codes; the mapping constructor fills only the
 * inherited view fields, leaving PromotionCodes null for the caller to set.
 */
using System.Collections.Generic;
using Prirerix.Common.ApiModels.Base;
using Model = Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.Promotion
{
    public class PromotionDetailViewApiModel : PromotionViewApiModel
    {
        public IList<PromotionCodeApiModel> PromotionCodes { get; set; }

        public PromotionDetailViewApiModel() { }

        public PromotionDetailViewApiModel(Model.Promotion promotion) : base(promotion) { }
    }
}

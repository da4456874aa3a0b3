/*
 * Response wrapper holding a list of promotion codes alongside BaseApiModel's members.
 */
using System.Collections.Generic;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.PromotionCode
{
    public class PromotionCodesApiModel : BaseApiModel
    {
        public IList<PromotionCodeApiModel> PromotionCodes { get; set; }

        public PromotionCodesApiModel() { }
    }
}

/*
 * Collects event promotion entries in one response that also inherits whatever BaseApiModel
 * declares; Promotions stays null until set.
 */
using System.Collections.Generic;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.Promotion
{
    public class EventPromotionsApiModel : BaseApiModel
    {
        public IList<EventPromotionApiModel> Promotions { get; set; }

        public EventPromotionsApiModel() { }
    }
}

/*
 * Event group as returned to clients: the base group fields plus a banner image path.
 */
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.EventGroup
{
    public class EventGroupGetApiModel : EventGroupApiModel
    {
        public string BannerImagePath { get; set; }

        public EventGroupGetApiModel()
        {
        }

        /// <summary>
        /// Only the base constructor copies data; BannerImagePath is declared here and stays null
        /// until a caller assigns it.
        /// </summary>
        public EventGroupGetApiModel(Model.EventGroup eventGroup)
            : base(eventGroup)
        {
        }
    }
}

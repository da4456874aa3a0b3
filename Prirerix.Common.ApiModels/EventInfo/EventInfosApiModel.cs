/*
 * Plain wrapper holding a list of EventInfoApiModel items.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.EventInfo
{
    public class EventInfosApiModel
    {
        public IList<EventInfoApiModel> EventInfos { get; set; }
    }
}

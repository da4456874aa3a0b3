/*
 * Plain wrapper holding a list of ManageEvents.EventApiModel items.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.Event.ManageEvents
{
    public class EventDetailsApiModel
    {
        public IList<EventApiModel> Events { get; set; }
    }
}

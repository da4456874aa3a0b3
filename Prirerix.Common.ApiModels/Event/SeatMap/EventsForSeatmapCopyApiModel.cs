/*
 * Wraps the list of events that can serve as seat-map copy sources, inside a BaseApiModel-derived
 * container.
 */
using System.Collections.Generic;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.Event.SeatMap
{
    public class EventsForSeatmapCopyApiModel : BaseApiModel
    {
        public IList<EventForSeatmapCopyApiModel> Events { get; set; }
    }
}

/*
 * Event list for the seat-map tool, each item holding only an event id and name, plus a separate
 * item count.
 */
using System.Collections.Generic;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.Event.SeatMapTool
{
    public class SeatMapToolEventApiModel
        : BaseApiModel
    {
        public IList<SeatMapToolEventItemApiModel> SeatMapEvents { get; set; }
        /// <summary>
        /// Set on its own; not derived from SeatMapEvents.Count.
        /// </summary>
        public int NumberOfEventItems { get; set; }
    }

    public class SeatMapToolEventItemApiModel
    {
        public int EventId { get; set; }
        public string EventName { get; set; }
    }
}

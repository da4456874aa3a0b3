/*
 * Seat-map event list in which each item adds location and city to the id, name and start time.
 * The container starts with an empty list, so items can be added at once, and it carries a
 * separate event count.
 */
using System;
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.Event.SeatMap
{
    public class SeatMapEventApiModel
    {
        public int EventId { get; set; }
        public string EventName { get; set; }
        public DateTimeOffset EventStart { get; set; }
        public string EventLocation { get; set; }
        public string EventCity { get; set; }
    }

    public class SeatMapEventsApiModel
    {
        public IList<SeatMapEventApiModel> SeatMapEvents { get; set; }
        /// <summary>
        /// Assigned apart from the list; nothing here keeps it equal to SeatMapEvents.Count.
        /// </summary>
        public int NumberOfEvents { get; set; }

        public SeatMapEventsApiModel()
        {
            // Starting with an empty list instead of null means a fresh instance serializes as an
            // empty array and callers can Add without a null check.
            SeatMapEvents = new List<SeatMapEventApiModel>();
        }
    }
}

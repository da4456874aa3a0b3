/*
 * One event offered as a source for copying a seat map, identified by id, name and start time.
 */
using System;

namespace Prirerix.Common.ApiModels.Event.SeatMap
{
    public class EventForSeatmapCopyApiModel
    {
        public int EventId { get; set; }
        public string EventName { get; set; }
        public DateTimeOffset EventStart { get; set; }
    }
}

/*
 * Reports one time slot's begin and end times, its ticket capacity and sold count, and a list of
 * pairs per ticket type, each of an int and an optional int.
 */
using System;
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.TimeSlotSchedule
{
    public class TimeSlotApiModel
    {
        public int TimeSlotId { get; set; }
        public TimeSpan BeginTime { get; set; }
        public TimeSpan EndTime { get; set; }
        public int TotalAvailableTickets { get; set; }
        public int TotalTicketsSold { get; set; }
        public IList<Tuple<int, int?>> TicketTypes { get; set; }
    }
}

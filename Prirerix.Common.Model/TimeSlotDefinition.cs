/*
 * A slot within a TimeSlotSchedule, given by a Weekday enum value, a FromTime/ToTime pair of
 * TimeSpan values and a NumberOfAvailableTickets count. Per-event counts sit in
 * TimeSlotAvailabilityOverrides and linked ticket types in TimeSlotDefinitionTicketTypes; neither
 * list has an initializer, so both are null until assigned.
 */
using System;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Model.Base;
using System.Collections.Generic;

namespace Prirerix.Common.Model
{
    [Serializable]
    public class TimeSlotDefinition : BaseEntity
    {
        public int Id { get; set; }
        public int TimeSlotScheduleId { get; set; }
        public Weekday Weekday { get; set; }
        public TimeSpan FromTime { get; set; }
        public TimeSpan ToTime { get; set; }
        public int NumberOfAvailableTickets { get; set; }

        public virtual TimeSlotSchedule TimeSlotSchedule { get; set; }
        public virtual IList<TimeSlotAvailabilityOverride> TimeSlotAvailabilityOverrides { get; set;  }
        public virtual IList<TimeSlotDefinitionTicketType> TimeSlotDefinitionTicketTypes { get; set; }
    }
}

/*
 * Defines a weekly time slot by weekday and a from/to time. It also carries a ticket count, a
 * parallel flag, per-event availability overrides, and links to events and ticket types.
 */
using System;
using System.Collections.Generic;
using Prirerix.Common.Enumerations;
using Prirerix.PCClient.Models.Base;

namespace Prirerix.PCClient.Models
{
    public class TimeSlotDefinition : SyncModel, IBaseModel
    {
        /// <summary>
        /// Nothing here checks that FromTime is earlier than ToTime.
        /// </summary>
        public TimeSpan FromTime { get; set; }

        public TimeSpan ToTime { get; set; }

        public Weekday Weekday { get; set; }

        public bool ParallelTimeSlot { get; set; }

        public int NumberOfAvailableTickets { get; set; }

        public virtual IList<TimeSlotAvailabilityOverride>? TimeSlotAvailabilityOverrides { get; set; }

        public virtual IList<TimeSlotDefinitionTicketType>? TimeSlotDefinitionTicketTypes { get; set; }

        public virtual IList<TimeSlotDefinitionEvent>? TimeSlotDefinitionEvents { get; set; }
    }
}

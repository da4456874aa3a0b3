/*
 * Holds a ticket count keyed by a TimeSlotDefinitionId and EventId pair, separate from the count
 * the TimeSlotDefinition itself stores. It navigates to both entities and is listed by
 * TimeSlotDefinition.
 */
using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model
{
    [Serializable]
    public class TimeSlotAvailabilityOverride : BaseEntity
    {
        public int TimeSlotDefinitionId { get; set; }
        public int EventId { get; set; }
        public int NumberOfAvailableTickets { get; set; }

        public virtual TimeSlotDefinition TimeSlotDefinition { get; set; }
        public virtual Event Event { get; set; }
    }
}

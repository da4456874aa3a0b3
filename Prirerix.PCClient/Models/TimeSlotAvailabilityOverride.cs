/*
 * Gives a ticket count for one time slot definition and one event, alongside the definition's own
 * NumberOfAvailableTickets. Choosing between the two counts is left to the code that reads them.
 */
using System;
using Prirerix.PCClient.Models.Base;

namespace Prirerix.PCClient.Models
{
    [Serializable]
    public class TimeSlotAvailabilityOverride : SyncModel, IBaseModel
    {
        public int TimeSlotDefinitionId { get; set; }

        public int EventId { get; set; }

        public int NumberOfAvailableTickets { get; set; }

        public virtual TimeSlotDefinition? TimeSlotDefinition { get; set; }

        public virtual Event? Event { get; set; }
    }
}

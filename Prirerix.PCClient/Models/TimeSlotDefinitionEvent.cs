/*
 * Joins a time slot definition to an event by their ids, with optional references to both.
 */
using Prirerix.PCClient.Models.Base;

namespace Prirerix.PCClient.Models
{
    public class TimeSlotDefinitionEvent : SyncModel, IBaseModel
    {
        public int TimeSlotDefinitionId { get; set; }
        public int EventId { get; set; }

        public virtual TimeSlotDefinition? TimeSlotDefinition { get; set; }
        public virtual Event? Event { get; set; }
    }
}

/*
 * Joins a time slot definition to a ticket type and adds an optional MaxTicketsSold, where null
 * means no value was given.
 */
using Prirerix.PCClient.Models.Base;

namespace Prirerix.PCClient.Models
{
    public class TimeSlotDefinitionTicketType : SyncModel, IBaseModel
    {
        public int TimeSlotDefinitionId { get; set; }

        public int TicketTypeId { get; set; }

        public int? MaxTicketsSold { get; set; }

        public virtual TimeSlotDefinition? TimeSlotDefinition { get; set; }

        public virtual TicketType? TicketType { get; set; }
    }
}

/*
 * Join row between a TimeSlotDefinition and a TicketType, with no Id of its own. MaxTicketsSold is
 * nullable, so a missing limit can be told apart from a limit of zero.
 */
using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model
{
    [Serializable]
    public class TimeSlotDefinitionTicketType : BaseEntity
    {
        public int TimeSlotDefinitionId { get; set; }
        public int TicketTypeId { get; set; }
        public int? MaxTicketsSold { get; set; }

        public virtual TimeSlotDefinition TimeSlotDefinition { get; set; }
        public virtual TicketType TicketType { get; set; }
    }
}

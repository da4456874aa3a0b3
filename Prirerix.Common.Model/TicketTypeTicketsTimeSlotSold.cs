/*
 * Sold-ticket count for one TicketType within an entry window given as two TimeSpan values; unlike
 * the neighbouring entities, it does not derive from BaseEntity.
 */
using System;

namespace Prirerix.Common.Model
{
    [Serializable]
    public class TicketTypeTicketsTimeSlotSold
    {
        public int Id { get; set; }
        public int TicketTypeId { get; set; }
        public int TicketsSold { get; set; }
        public TimeSpan TimeOfEntryFrom { get; set; }
        public TimeSpan TimeOfEntryTo { get; set; }

        public virtual TicketType TicketType { get; set; }
    }
}

/*
 * Links a zone, an event and a ticket type by optional ids, but holds a reference to the event
 * only.
 */
using Prirerix.PCClient.Models.Base;

namespace Prirerix.PCClient.Models
{
    public class ZoneEvent : SyncModel, IBaseModel
    {
        public int? EventId { get; set; }
        public int? ZoneId { get; set; }
        public int? TicketTypeId { get; set; }

        public virtual Event Event { get; set; }
    }
}

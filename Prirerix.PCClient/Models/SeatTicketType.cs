/*
 * Joins a seat to a ticket type by their ids, with optional references to both records.
 */
using Prirerix.PCClient.Models.Base;

namespace Prirerix.PCClient.Models
{
    public class SeatTicketType : SyncModel, IBaseModel
    {
        public int SeatId { get; set; }
        public int TicketTypeId { get; set; }

        public virtual Seat? Seat { get; set; }
        public virtual TicketType? TicketType { get; set; }
    }
}

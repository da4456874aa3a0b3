/*
 * Serializable row that stores an integer TicketsBooked count against one TicketTypeId, with
 * navigation to that TicketType.
 */
using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model
{
    [Serializable]
    public class TicketTypeTicketsSold : BaseEntity
    {
        public int TicketTypeId { get; set; }
        public int TicketsBooked { get; set; }

        public virtual TicketType TicketType { get; set; }
    }
}

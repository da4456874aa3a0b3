using System;
using System.Collections.Generic;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model
{
    /// <summary>
    /// Model class for EventLayout
    /// </summary>
    [Serializable]
    public class EventLayout : BaseEntity
    {
        /// <summary>
        /// Id of EventLayout
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Id of Seat
        /// </summary>
        public int SeatId { get; set; }

        /// <summary>
        /// Id of OrganizerTicketType
        /// </summary>
        public int OrganizerTicketTypeId { get; set; }

        /// <summary>
        /// Seat for this EventLayout
        /// </summary>
        public virtual Seat Seat { get; set; }

        /// <summary>
        /// OrganizerTicketType for this EventLayout
        /// </summary>
        public virtual TicketType TicketType { get; set; }

        /// <summary>
        /// Occupancies of this EventLayout
        /// </summary>
        public virtual IList<Occupancy> Occupancies { get; set; }
    }
}

using System;

namespace Prirerix.Common.Model
{
    /// <summary>
    /// Model class for EventTicketTypeValidation
    /// </summary>
    [Serializable]
    public class EventTicketTypeValidation
    {
        /// <summary>
        /// Id of EventTicketTypeValidation
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Id of Event
        /// </summary>
        public int EventId { get; set; }

        /// <summary>
        /// Id of TicketType
        /// </summary>
        public int TicketTypeId { get; set; }

        /// <summary>
        /// TicketType for this EventTicketTypeValidation
        /// </summary>
        public virtual TicketType TicketType { get; set; }
    }
}

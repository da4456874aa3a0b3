using System;

namespace Prirerix.Common.Model
{
    /// <summary>
    /// Links an activity to a ticket type group, not to a single ticket type, despite the comment
    /// below.
    /// </summary>
    [Serializable]
    public class ExperienceBankActivityTicketType
    {
        /// <summary>
        /// The activity key must match ExperienceBankActivity.Id.
        /// </summary>
        public int Id { get; set; }

        public int ActivityId { get; set; }

        /// <summary>
        /// Id of Ticket type
        /// </summary>
        public int TicketTypeGroupId { get; set; }

        /// <summary>
        /// Experience bank activity
        /// </summary>
        public ExperienceBankActivity ExperienceBankActivity { get; set; }

        /// <summary>
        /// Ticket type
        /// </summary>
        public TicketTypeGroup TicketTypeGroup { get; set; }
    }
}

using System;
using System.Collections.Generic;

namespace Prirerix.Common.Model
{
    /// <summary>
    /// A bookable experience voucher offer over an event group between FromDate and ToDate; the
    /// time slot schedule is optional.
    /// </summary>
    [Serializable]
    public class ExperienceBankActivity
    {
        /// <summary>
        /// Id of activity
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Id of organizer
        /// </summary>
        public int OrganizerId { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// Id of the event group
        /// </summary>
        public int EventGroupId { get; set; }

        /// <summary>
        /// Id of the time slot
        /// </summary>
        public int? TimeSlotScheduleId { get; set; }

        /// <summary>
        /// Begin of activity
        /// </summary>
        public DateTime FromDate { get; set; }

        /// <summary>
        /// End of activity
        /// </summary>
        public DateTime ToDate { get; set; }

        /// <summary>
        /// If the activity has time slots or not
        /// </summary>
        public bool HasTimeSlot { get; set; }

        /// <summary>
        /// List of activity's ticket types
        /// </summary>
        public IList<ExperienceBankActivityTicketType> ExperienceBankActivityTicketTypes { get; set; }
    }
}

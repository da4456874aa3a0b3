using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model
{
    /// <summary>
    /// Model class for EventCalculationLog
    /// </summary>
    public class EventCalculationLog : BaseEntity
    {
        /// <summary>
        /// Id of EventCalculationLog
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// EventCalculationId of EventCalculationLog
        /// </summary>
        public int? EventCalculationId { get; set; }

        /// <summary>
        /// EventCalculationDate of EventCalculationLog
        /// </summary>
        public DateTime? EventCalculationDate { get; set; }

        /// <summary>
        /// EventCalculationType of EventCalculationLog
        /// </summary>
        public int? EventCalculationType { get; set; }

        /// <summary>
        /// Organizer Event Calculate for this EventCalculationLog
        /// </summary>
        public virtual OrganizerEventCalculate OrganizerEventCalculate { get; set; }
    }
}

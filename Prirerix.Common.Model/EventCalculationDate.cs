using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model
{
    /// <summary>
    /// Records a settlement date per event; both the event and the date are optional.
    /// </summary>
    public class EventCalculationDate : BaseEntity
    {
        /// <summary>
        /// Id of EventCalculationDate
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// EventId of EventCalculationDate
        /// </summary>
        public int? EventId { get; set; }

        /// <summary>
        /// CalculationDate of EventCalculationDate
        /// </summary>
        public DateTime? CalculationDate { get; set; }
    }
}

/*
 * Exposes one event calculation log entry: an Id plus an optional calculation id, date and type,
 * copied as-is from the domain EventCalculationLog by the mapping constructor.
 */
using System;

namespace Prirerix.Common.ApiModels.EventCalculationLog
{
    /// <summary>
    /// EventCalculationLog API model
    /// </summary>
    public class EventCalculationLogApiModel
    {
        public int Id { get; set; }
        public int? EventCalculationId { get; set; }
        public DateTime? EventCalculationDate { get; set; }
        /// <summary>
        /// The type stays a raw nullable int; no enum is applied here.
        /// </summary>
        public int? EventCalculationType { get; set; }

        public EventCalculationLogApiModel()
        {
        }

        /// <summary>
        /// Constructor that maps an EventCalculationLog to an EventCalculationLog API Model
        /// </summary>
        public EventCalculationLogApiModel(Model.EventCalculationLog eventCalculationLog)
        {
            // The argument is dereferenced directly, so null throws NullReferenceException; null
            // values in its fields stay null.
            Id = eventCalculationLog.Id;
            EventCalculationId = eventCalculationLog.EventCalculationId;
            EventCalculationDate = eventCalculationLog.EventCalculationDate;
            EventCalculationType = eventCalculationLog.EventCalculationType;
        }
    }
}

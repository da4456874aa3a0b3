/*
 * Wraps a list of event calculation status models as one object.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.EventCalculationStatus
{
    public class EventCalculationStatusesApiModel
    {
        public IList<EventCalculationStatusApiModel> Statuses { get; set; }
    }
}

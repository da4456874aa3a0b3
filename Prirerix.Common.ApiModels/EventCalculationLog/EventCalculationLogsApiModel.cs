/*
 * Carries a list of event calculation log models along with the members inherited from
 * BaseApiModel.
 */
using System.Collections.Generic;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.EventCalculationLog
{
    /// <summary>
    /// EventCalculationLog API model
    /// </summary>
    public class EventCalculationLogsApiModel : BaseApiModel
    {
        public IList<EventCalculationLogApiModel> EventCalculationLogs  { get; set; }
    }
}

/*
 * List of event statistics ticket types, with the base API model members added.
 */
using System.Collections.Generic;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.TicketType
{
    public class EventStatisticsTicketTypesApiModel : BaseApiModel
    {
        public IList<EventStatisticsTicketTypeApiModel> TicketTypes { get; set; }
    }
}

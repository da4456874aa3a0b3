/*
 * Wraps the list of events with their ticket types in a response deriving from BaseApiModel.
 */
using System.Collections.Generic;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.Event.EventsWithTicketTypes
{
    public class EventsWithTicketTypesApiModel : BaseApiModel
    {
        public IList<EventWithTicketTypesApiModel> Events { get; set; }
    }
}

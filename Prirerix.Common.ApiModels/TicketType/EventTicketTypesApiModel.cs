/*
 * Ticket types of an event, wrapped with the base API model members.
 */
using System.Collections.Generic;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.TicketType
{
    public class EventTicketTypesApiModel : BaseApiModel
    {
        public IList<EventTicketTypeApiModel> TicketTypes { get; set; }
    }
}

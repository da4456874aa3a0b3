/*
 * Extends the trimmed ticket type with the event it belongs to, built from the same arguments
 * EventApiModel takes. As a result, each ticket in an order carries its own copy of the event.
 */
using Prirerix.Common.Model;
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.Webhook.Webhooks
{
    public class OrderTicketTypeApiModel : TicketTypeApiModel
    {
        public EventApiModel Event { get; set; }

        public OrderTicketTypeApiModel() { }

        public OrderTicketTypeApiModel(Model.TicketType ticketType, IList<Model.TicketTypeInfo> ticketTypeInfos, Model.Event theEvent, IList<Model.EventInfo> eventInfos, Model.Location location, IList<Model.LocationInfo> locationInfos) : base(ticketType, ticketTypeInfos)
        {
            Event = new EventApiModel(theEvent, eventInfos, location, locationInfos);
        }
    }
}

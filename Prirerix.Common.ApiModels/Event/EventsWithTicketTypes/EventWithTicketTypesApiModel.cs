/*
 * Describes one event in a listing: its id, name, start time with offset, and the ticket types it
 * offers.
 */
using System;
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.Event.EventsWithTicketTypes
{
    public class EventWithTicketTypesApiModel
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public DateTimeOffset Start { get; set; }

        public IList<TicketTypeNameApiModel> TicketTypes { get; set; }
    }
}

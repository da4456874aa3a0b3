/*
 * Declares the event storage contract of the PC client on top of IPcClientRepository. It covers
 * event id lookups by organizer, by ticket type and by existence, single and filtered multi-event
 * reads that can pull in related info and ticket types, and insert and update.
 */
using System;
using System.Collections.Generic;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces
{
    public interface IEventRepository : IPcClientRepository
    {
        IList<int> GetEventIdsOfOrganizer(int organizerId, DateTime? fromDate = null, DateTime? toDate = null);
        Event GetEventById(int eventId, bool includeEventInfo = false, bool includeTicketTypes = false, bool includeTicketTypesInfos = false);
        HashSet<int> GetEventIdsOfTicketTypes(IList<int> ticketTypeIds);
        void InsertEvent(Event theEvent);
        void UpdateEvent(Event theEvent);
        /// <summary>
        /// Every filter is optional. orderBy is passed as a text ordering clause whose default
        /// sorts by Start and then End, newest first. numberToSkip defaults to 0 and numberToTake
        /// to int.MaxValue.
        /// </summary>
        IDictionary<int, Event> GetEvents(long? organizerId = null, IList<int> eventIds = null, string filterText = null, DateTime? fromDate = null, DateTime? toDate = null, bool includeEventInfo = false, bool includeTicketTypes = false, bool includeTicketTypesInfos = false, bool includeOnlyEventsWithTicketTypes = false, bool includeOnlyEventsWithoutSeatMap = false, string orderBy = "Start DESC, End DESC", int numberToTake = int.MaxValue, int numberToSkip = 0);
        HashSet<int> GetExistingEventsByIds(IList<int> eventIds);
        IList<int> GetLocationIdsOfEventsByOrganizerId(int organizerId);
    }
}

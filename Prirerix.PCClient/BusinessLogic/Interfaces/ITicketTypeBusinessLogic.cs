/*
 * Declares an asynchronous sync of an event's ticket types, and reads by event ids or by ticket
 * type ids. Results come back either as plain ids or as int-keyed dictionaries, with info records
 * loaded on request.
 */
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.BusinessLogic.Interfaces;

public interface ITicketTypeBusinessLogic
{
    Task SyncTicketTypesOfEvent(int eventId);

    IList<int> GetTicketTypeIdsOfEvent(IList<int> eventIds);

    IDictionary<int, TicketType> GetTicketTypesOfEvent(IList<int> eventIds, bool includeTicketTypesInfos = false);
    
    IDictionary<int, TicketType> GetTicketTypesByIds(IList<int> ticketTypeIds, bool includeTicketTypesInfos = false);
}

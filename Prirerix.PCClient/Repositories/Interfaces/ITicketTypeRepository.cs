/*
 * Declares storage for ticket types. It has insert and update, reads by event ids that return
 * either ids or a dictionary, and reads by ids with optional info and point-of-sale links. It also
 * returns a HashSet of the given ids found in storage.
 */
using System.Collections.Generic;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces
{
    public interface ITicketTypeRepository : IPcClientRepository
    {
        void Insert(TicketType ticketType);
        void Update(TicketType ticketType);
        IList<int> GetTicketTypeIdsOfEvent(IList<int> eventIds);
        IDictionary<int, TicketType> GetTicketTypesOfEvent(IList<int> eventIds, bool includeTicketTypesInfos = false);
        IDictionary<int, TicketType> GetTicketTypesByIds(IList<int> ticketTypeIds, bool includeTicketTypesInfos = false, bool includeTicketTypeByPointOfSales = false);
        HashSet<int> GetExistingTicketTypesByIds(IList<int> ticketTypeIds);
    }
}

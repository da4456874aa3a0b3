/*
 * Declares storage for ticket type info records: single and bulk insert and update, and a read of
 * several by id into a dictionary keyed by int.
 */
using System.Collections.Generic;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces
{
    public interface ITicketTypeInfoRepository : IPcClientRepository
    {
        IDictionary<int, TicketTypeInfo> GetTicketTypeInfosByIds(IList<int> ticketTypeInfoIds);
        void InsertTicketTypeInfo(TicketTypeInfo ticketTypeInfo);
        void UpdateTicketTypeInfo(TicketTypeInfo ticketTypeInfo);
        void InsertTicketTypeInfos(IList<TicketTypeInfo> ticketTypeInfos);
        void UpdateTicketTypeInfos(IList<TicketTypeInfo> ticketTypeInfos);
    }
}

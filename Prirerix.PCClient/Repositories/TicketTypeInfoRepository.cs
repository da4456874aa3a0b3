/*
 * Looks up ticket type info rows by id and passes inserts and updates to the base repository's
 * Insert and Update, either singly or for each item of a list.
 */
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories
{
    public class TicketTypeInfoRepository : PcClientRepository, ITicketTypeInfoRepository
    {
        public TicketTypeInfoRepository(PcClientDbContext dbContext) : base(dbContext)
        {
        }

        public IDictionary<int, TicketTypeInfo> GetTicketTypeInfosByIds(IList<int> ticketTypeInfoIds)
        {
            // The result is keyed by each row's Id, so requested ids with no matching row are
            // absent rather than mapped to null.
            return DbContext.TicketTypeInfos.Where(ei => ticketTypeInfoIds.Contains(ei.Id)).ToDictionary(ei => ei.Id);
        }
        public void InsertTicketTypeInfo(TicketTypeInfo ticketTypeInfo)
        {
            Insert(ticketTypeInfo);
        }
        public void UpdateTicketTypeInfo(TicketTypeInfo ticketTypeInfo)
        {
            Update(ticketTypeInfo);
        }
        public void InsertTicketTypeInfos(IList<TicketTypeInfo> ticketTypeInfos)
        {
            // Items go to Insert one at a time in list order; an empty list does nothing.
            foreach (var ticketTypeInfo in ticketTypeInfos)
                InsertTicketTypeInfo(ticketTypeInfo);
        }
        public void UpdateTicketTypeInfos(IList<TicketTypeInfo> ticketTypeInfos)
        {
            foreach (var ticketTypeInfo in ticketTypeInfos)
                UpdateTicketTypeInfo(ticketTypeInfo);
        }
    }
}

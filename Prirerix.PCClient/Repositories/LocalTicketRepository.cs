/*
 * Reads and writes offline-sold tickets through the shared Entity Framework Core context, counting
 * them per ticket type, event or entry time slot and paging the ones whose orders still await
 * upload. Insert, update and delete calls only stage changes on the context the base class holds.
 * Filtered queries go through GetBaseLocalTicketsByTicketTypeIds, which builds on
 * GetBaseLocalTickets, so those results only ever include tickets of completed orders. Most count
 * methods group in memory after AsEnumerable, so only the filtering is translated to SQL.
 */
using Microsoft.EntityFrameworkCore;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Models.Base;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories
{
    public class LocalTicketRepository : PcClientRepository, ILocalTicketRepository
    {
        public LocalTicketRepository(PcClientDbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// AddRange only marks the tickets as Added on the context; nothing reaches the database
        /// until the context saves its changes.
        /// </summary>
        public void InsertLocalTickets(IList<LocalTicket> localTickets)
        {
            DbContext.LocalTickets.AddRange(localTickets);
        }

        public void InsertLocalTicket(LocalTicket localTicket)
        {
            Insert(localTicket);
        }

        public void UpdateLocalTicket(LocalTicket localTicket)
        {
            Update(localTicket);
        }

        public void DeleteLocalTickets(IList<LocalTicket> localTickets)
        {
            // Marks every ticket in the list as Deleted in one call; like the inserts, this takes
            // effect only when the context is saved.
            DbContext.RemoveRange(localTickets);
        }

        public void DeleteLocalTicket(LocalTicket localTicket)
        {
            Delete(localTicket);
        }

        /// <summary>
        /// Counts sold tickets per ticket type: not cancelled, with a completed order that is
        /// already synchronized. Types without matches are missing from the result rather than
        /// mapped to 0, so for ids [3, 5] and three matching tickets of type 3 the result is {3:
        /// 3}.
        /// </summary>
        public IDictionary<int, int> GetNumberOfSoldLocalTicketsOfTicketTypes(IList<int> ticketTypeIds)
        {
            return DbContext.LocalTickets.Where(lt => ticketTypeIds.Contains(lt.TicketTypeId) && !lt.LocalOrder.HasToBeSynchronized && lt.IsCancelled == false && lt.LocalOrder.IsCompleted == true).AsEnumerable().GroupBy(t => t.TicketTypeId).ToDictionary(x => x.Key, x => x.Count());
        }

        /// <summary>
        /// Same as the sold count but without the completed-order condition, so tickets of
        /// unfinished synchronized orders count too.
        /// </summary>
        public IDictionary<int, int> GetNumberOfNotCancelledLocalTicketsOfTicketTypes(IList<int> ticketTypeIds)
        {
            return DbContext.LocalTickets.Where(lt => ticketTypeIds.Contains(lt.TicketTypeId) && !lt.LocalOrder.HasToBeSynchronized && lt.IsCancelled == false).AsEnumerable().GroupBy(t => t.TicketTypeId).ToDictionary(x => x.Key, x => x.Count());
        }

        public IDictionary<int, int> GetNumberOfSoldLocalTicketsOfEvents(IList<int> eventIds)
        {
            return DbContext.LocalTickets.Where(lt => eventIds.Contains(lt.TicketType.EventId) && !lt.LocalOrder.HasToBeSynchronized && lt.IsCancelled == false && lt.LocalOrder.IsCompleted == true).AsEnumerable().GroupBy(t => t.TicketType.EventId).ToDictionary(x => x.Key, x => x.Count());
        }

        public IDictionary<int, int> GetNumberOfNotCancelledLocalTicketsOfEvents(IList<int> eventIds)
        {
            // TicketType is included because the grouping by EventId runs in memory after
            // AsEnumerable.
            return DbContext.LocalTickets.Include(t => t.TicketType).Where(lt => eventIds.Contains(lt.TicketType.EventId) && !lt.LocalOrder.HasToBeSynchronized && lt.IsCancelled == false).AsEnumerable().GroupBy(t => t.TicketType.EventId).ToDictionary(x => x.Key, x => x.Count());
        }

        /// <summary>
        /// Counts with the same filters as GetNotSynchronizedLocalTicketsByTicketTypeIds but
        /// without loading related data or paging.
        /// </summary>
        public int CountNotSynchronizedLocalTicketsByTicketTypeIds(IList<int> ticketTypeIds, string? filter = null, string? stationId = null, DateTime? fromDate = null, DateTime? toDate = null)
        {
            var query = GetBaseLocalTicketsByTicketTypeIds(ticketTypeIds, filter, false, false, stationId, fromDate, toDate);
            return query.Where(lt => lt.LocalOrder.HasToBeSynchronized == true && lt.LocalOrder.IsCompleted == true).Count();
        }

        public int CountNotSynchronizedLocalTicketsOfEventByTimeSlot(TimeSpan fromTime, TimeSpan toTime, bool parallelTimeSlot, int? eventId = null, int? ticketTypeId = null)
        {
            // Loads every ticket with its order and type into memory, so the not-cancelled and
            // must-synchronize filters and all later filters run in memory rather than in SQL.
            // This count does not check IsCompleted.
            var query = DbContext.LocalTickets.Include(t => t.TicketType).Include(t => t.LocalOrder).Include(t => t.TicketType).AsEnumerable().Where(lt => lt.IsCancelled == false && lt.LocalOrder.HasToBeSynchronized == true).AsQueryable();

            if (eventId != null)
                query = query.Where(t => t.TicketType.EventId == eventId);

            if (ticketTypeId != null)
                query = query.Where(t => t.TicketTypeId == ticketTypeId);

            if (parallelTimeSlot == true)
                query = query.Where(t => t.TimeOfEntryFrom == fromTime && t.TimeOfEntryTo == toTime);
            else
                query = query.Where(t => (t.TimeOfEntryFrom >= fromTime && t.TimeOfEntryFrom < toTime) || (t.TimeOfEntryTo > fromTime && t.TimeOfEntryTo <= toTime) || (t.TimeOfEntryFrom < fromTime && t.TimeOfEntryTo > fromTime) || (t.TimeOfEntryFrom < fromTime && t.TimeOfEntryTo > fromTime && t.TimeOfEntryTo <= toTime) || (t.TimeOfEntryFrom < toTime && t.TimeOfEntryFrom >= fromTime && t.TimeOfEntryTo <= toTime && t.TimeOfEntryTo >= fromTime) || (t.TimeOfEntryFrom <= toTime && t.TimeOfEntryFrom <= fromTime && t.TimeOfEntryTo >= fromTime && t.TimeOfEntryTo >= toTime)); ;

            return query.Count();
        }

        public IList<LocalTicket> GetNotSynchronizedLocalTicketsByTicketTypeIds(IList<int> ticketTypeIds, string? filter = null, string? stationId = null, DateTime? fromDate = null, DateTime? toDate = null, bool includeTicketTypeInfos = false, bool includeLocalOrder = false, int numberToTake = int.MaxValue, int numberToSkip = 0)
        {
            var query = GetBaseLocalTicketsByTicketTypeIds(ticketTypeIds, filter, includeLocalOrder, includeTicketTypeInfos, stationId, fromDate, toDate);
            query = query.Where(lt => lt.LocalOrder.HasToBeSynchronized == true && lt.LocalOrder.IsCompleted == true);
            // Newest bookings come first, so skip 20 and take 10 returns the 21st to 30th newest
            // ticket.
            query = query.OrderByDescending(lt => lt.BookedDate);
            // Skip and Take are only added when the caller changes the defaults, so by default the
            // whole filtered set is returned.
            if (numberToSkip != 0) query = query.Skip(numberToSkip);
            if (numberToTake != int.MaxValue) query = query.Take(numberToTake);
            return query.ToList();
        }

        public LocalTicket GetLocalTicket(int id, bool includeLocalOrder = false, bool includeTicketType = false, bool includeTicketTypeInfos = false)
        {
            // Returns null when no ticket has the id or when its order is not completed, because
            // the base query already excludes those tickets.
            return GetBaseLocalTickets(includeLocalOrder, includeTicketType, includeTicketTypeInfos).Where(lt => lt.Id == id).FirstOrDefault();
        }

        public int CountScannedLocalTicketsByTicketTypeIds(List<int> ticketTypeIds)
        {
            // Each row is one ticket; TicketId is still null for these offline tickets. Only scanned,
            // not-cancelled tickets whose order still has to be uploaded are counted.
            return DbContext.LocalTickets.Where(lt => lt.IsCancelled == false && lt.LocalOrder.HasToBeSynchronized && lt.IsScanned && ticketTypeIds.Contains(lt.TicketTypeId)).Count();
        }

        private IQueryable<LocalTicket> GetBaseLocalTicketsByTicketTypeIds(IList<int> ticketTypeIds, string? filter = null, bool includeLocalOrder = false, bool includeTicketTypeInfos = false, string? stationId = null, DateTime? fromDate = null, DateTime? toDate = null)
        {
            var query = GetBaseLocalTickets(includeLocalOrder, false, includeTicketTypeInfos);

            if (!string.IsNullOrEmpty(filter))
            {
                // A filter that parses as an unsigned integer, such as "12345", adds no name
                // condition. Any other text, such as " Mül ", becomes "mül" and matches orders
                // whose first or last name starts with it.
                filter = filter.Trim().ToLower();

                if (!ulong.TryParse(filter, out _))
                    query = query.Where(lt => lt.LocalOrder.FirstName.ToLower().StartsWith(filter) || lt.LocalOrder.LastName.ToLower().StartsWith(filter));
            }

            // Both date bounds are inclusive and can be used alone.
            if (fromDate.HasValue)
                query = query.Where(t => t.BookedDate >= fromDate);

            if (toDate.HasValue)
                query = query.Where(t => t.BookedDate <= toDate);

            // An empty id list makes the query return nothing.
            query = query.AsQueryable().Where(t => ticketTypeIds.Contains(t.TicketTypeId));

            if (stationId != null)
                query = query.Where(lt => lt.LocalOrder.PointOfSaleId == 6561 && lt.LocalOrder.Abbreviation == stationId);

            return query;
        }

        private IQueryable<LocalTicket> GetBaseLocalTickets(bool includeLocalOrder = false, bool includeTicketType = false, bool includeTicketTypeInfos = false)
        {
            // Every query built here is limited to tickets whose order is completed.
            var query = DbContext.LocalTickets.AsQueryable().Where(lt => lt.LocalOrder.IsCompleted == true);

            if (includeLocalOrder)
                query = query.Include(lt => lt.LocalOrder);

            if (includeTicketTypeInfos == true)
                query = query.Include(lt => lt.TicketType.TicketTypeInfos);
            else if (includeTicketType == true)
                query = query.Include(lt => lt.TicketType);

            return query;
        }
    }
}

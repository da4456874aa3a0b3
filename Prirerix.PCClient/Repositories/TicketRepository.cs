/*
 * Reads and writes Ticket rows through the shared PcClientDbContext. The paged list and the count
 * for ticket types both start from one private helper with the same id, text, station, date and
 * cancellation filters, so a page and its total agree. The tallies per ticket type and per event
 * return dictionaries keyed by id, in which ids with no matching ticket are absent. InsertTickets
 * only adds to the context and saves nothing.
 */
using Microsoft.EntityFrameworkCore;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories
{
    public class TicketRepository : PcClientRepository, ITicketRepository
    {
        public TicketRepository(PcClientDbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// Returns the tickets of one order whose ticket type belongs to an event of the given
        /// organizer. Tickets of other organizers in the same order are left out.
        /// </summary>
        public IList<Ticket> GetTicketsOfOrganizerByOrderId(int orderId, int organizerId)
        {
            return DbContext.Tickets.Where(t => t.OrderId == orderId && t.TicketType.Event.OrganizerId == organizerId).ToList();
        }

        /// <summary>
        /// Returns which of the given ids exist locally. Ids that are not found are missing from
        /// the set, duplicates in the input collapse, and an empty list gives an empty set.
        /// </summary>
        public HashSet<int> GetExistingTicketsByIds(IList<int> ticketIds)
        {
            return DbContext.Tickets.Where(t => ticketIds.Contains(t.Id)).Select(t => t.Id).ToHashSet();
        }

        /// <summary>
        /// Keys the result by ticket id. Ordering by Id before Skip and Take keeps the pages
        /// stable; for example, skip 100 and take 50 return the 101st to 150th matching ids. The
        /// defaults int.MaxValue and 0 mean no Take and no Skip.
        /// </summary>
        public IDictionary<int, Ticket> GetTicketsByTicketIds(IList<int> ticketIds, int numberToTake = int.MaxValue, int numberToSkip = 0)
        {
            var query = DbContext.Tickets.Where(t => ticketIds.Contains(t.Id)).OrderBy(t => t.Id).AsQueryable();
            if (numberToSkip != 0) query = query.Skip(numberToSkip);
            if (numberToTake != int.MaxValue) query = query.Take(numberToTake);
            return query.ToDictionary(t => t.Id);
        }

        /// <summary>
        /// Lists tickets of the given ticket types through the shared filters, with optional eager
        /// loads, newest booking first and optionally paged. The include flags only widen what is
        /// loaded, not which tickets match.
        /// </summary>
        public IList<Ticket> GetTicketsByTicketTypeIds(IList<int> ticketTypeIds, string filter = null, bool includePCClientOrdersOnly = false, string stationId = null, DateTime? fromDate = null, DateTime? toDate = null, bool includeTicketTypeInfos = false, bool includeOrderAddress = false, bool includeScanLogs = false, bool includeCancelledTickets = true, int numberToTake = int.MaxValue, int numberToSkip = 0)
        {
            var query = GetBaseTicketsByTicketTypeIds(ticketTypeIds, filter, includePCClientOrdersOnly, stationId, fromDate, toDate, includeCancelledTickets);

            if (includeTicketTypeInfos)
                query = query.Include(t => t.TicketType.TicketTypeInfos);

            // A single include chain loads the order, its buyer organizer and that organizer's
            // address.
            if (includeOrderAddress)
                query = query.Include(t => t.Order.OrganizerBuyer.Address);

            if (includeScanLogs)
                query = query.Include(t => t.ScanLogs);

            // Newest bookings first; the order is set before Skip and Take so that pages stay
            // consistent.
            query = query.OrderByDescending(t => t.BookedDate);
            if (numberToSkip != 0) query = query.Skip(numberToSkip);
            if (numberToTake != int.MaxValue) query = query.Take(numberToTake);
            return query.ToList();
        }

        /// <summary>
        /// Uses the same helper and filter arguments as GetTicketsByTicketTypeIds, without includes
        /// or paging. The result is therefore the total behind every page of that list.
        /// </summary>
        public int CountTicketsByTicketTypeIds(IList<int> ticketTypeIds, string filter = null, bool includePCClientOrdersOnly = false, string stationId = null, DateTime? fromDate = null, DateTime? toDate = null, bool includeCancelledTickets = true)
        {
            return GetBaseTicketsByTicketTypeIds(ticketTypeIds, filter, includePCClientOrdersOnly, stationId, fromDate, toDate, includeCancelledTickets).Count();
        }

        public void InsertTicket(Ticket ticket)
        {
            Insert(ticket);
        }

        /// <summary>
        /// Adds all the tickets in one call; nothing is written until the context is saved.
        /// </summary>
        public void InsertTickets(IList<Ticket> tickets)
        {
            DbContext.Tickets.AddRange(tickets);
        }

        public void UpdateTicket(Ticket ticket)
        {
            Update(ticket);
        }

        /// <summary>
        /// Sends each ticket through UpdateTicket, and so through the base Update, one at a time.
        /// </summary>
        public void UpdateTickets(IList<Ticket> tickets)
        {
            foreach (var ticket in tickets)
                UpdateTicket(ticket);
        }

        /// <summary>
        /// Returns every flagged ticket across all events; GetTicketsToBeSychronized narrows this
        /// to one event.
        /// </summary>
        public IList<Ticket> GetTicketsToSynchronize()
        {
            return DbContext.Tickets.Where(t => t.HasToBeSynchronized).ToList();
        }

        /// <summary>
        /// Both keys are optional and combine with AND. With neither key, the first ticket of the
        /// unfiltered table is returned, in no set order.
        /// </summary>
        public Ticket GetTicket(int? id = null, string uniqueKey = null, bool includeOrder = false, bool includeTicketType = false, bool includeTicketTypeInfos = false, bool includeAddress = false, bool includeScanLogs = false, bool includeSeat = false)
        {
            var query = DbContext.Tickets.AsQueryable();

            if (id != null)
                query = query.Where(t => t.Id == id);

            if (uniqueKey != null)
                query = query.Where(t => t.UniqueKey == uniqueKey);

            // The address include already loads the order on its way, so the order include applies
            // only when includeAddress is false.
            if (includeAddress)
                query = query.Include(t => t.Order.OrganizerBuyer.Address);
            else if (includeOrder)
                query = query.Include(t => t.Order);

            // Likewise, loading the infos brings the ticket type with them, so the plain ticket
            // type include is the fallback.
            if (includeTicketTypeInfos)
                query = query.Include(t => t.TicketType.TicketTypeInfos);
            else if (includeTicketType)
                query = query.Include(t => t.TicketType);

            if (includeScanLogs)
                query = query.Include(t => t.ScanLogs);

            if (includeSeat)
                query = query.Include(t => t.Occupancy.Seat);

            // Returns null when no ticket matches.
            return query.FirstOrDefault();
        }

        /// <summary>
        /// Counts in the database. Example: type 4 with one cancelled and two live tickets gives
        /// {4: 2}. A type with no such ticket is absent, not 0.
        /// </summary>
        public IDictionary<int, int> GetNumberOfNotCancelledTicketsOfTicketTypes(IList<int> ticketTypeIds)
        {
            return DbContext.Tickets.Where(t => ticketTypeIds.Contains(t.TicketTypeId) && t.IsCancelled == false).GroupBy(t => t.TicketTypeId).ToDictionary(x => x.Key, x => x.Count());
        }

        /// <summary>
        /// A ticket must also belong to a completed order, so for each type this count is at most
        /// the not-cancelled count above.
        /// </summary>
        public IDictionary<int, int> GetNumberOfSoldTicketsOfTicketTypes(IList<int> ticketTypeIds)
        {
            return DbContext.Tickets.Where(t => ticketTypeIds.Contains(t.TicketTypeId) && t.IsCancelled == false && t.Order.IsCompleted == true).GroupBy(t => t.TicketTypeId).ToDictionary(x => x.Key, x => x.Count());
        }

        /// <summary>
        /// Grouped by the ticket type's EventId, so an event's count sums over all of its ticket
        /// types.
        /// </summary>
        public IDictionary<int, int> GetNumberOfNotCancelledTicketsOfEvents(IList<int> eventIds)
        {
            return DbContext.Tickets.Where(t => eventIds.Contains(t.TicketType.EventId) && t.IsCancelled == false).GroupBy(t => t.TicketType.EventId).ToDictionary(x => x.Key, x => x.Count());
        }

        /// <summary>
        /// Event-level sold count: the ticket is not cancelled and its order is completed.
        /// </summary>
        public IDictionary<int, int> GetNumberOfSoldTicketsOfEvents(IList<int> eventIds)
        {
            return DbContext.Tickets.Where(t => eventIds.Contains(t.TicketType.EventId) && t.IsCancelled == false && t.Order.IsCompleted == true).GroupBy(t => t.TicketType.EventId).ToDictionary(x => x.Key, x => x.Count());
        }

        public int GetNonCancelledTicketsCountOfEventByTimeSlot(TimeSpan fromTime, TimeSpan toTime, bool parallelTimeSlot, int? eventId = null, int? ticketTypeId = null)
        {
            // AsEnumerable makes every later filter, the TimeSpan tests included, run in memory.
            // All non-cancelled tickets are loaded with their ticket types before filtering.
            var query = DbContext.Tickets.Include(t => t.TicketType).Where(t => t.IsCancelled == false).AsEnumerable();

            if (eventId != null)
                query = query.Where(t => t.TicketType.EventId == eventId);

            if (ticketTypeId != null)
                query = query.Where(t => t.TicketTypeId == ticketTypeId);

            // Same slot rule as for local tickets: a parallel slot matches only with equal bounds,
            // otherwise any overlap with the slot counts.
            if (parallelTimeSlot == true)
                query = query.Where(t => t.TimeOfEntryFrom == fromTime && t.TimeOfEntryTo == toTime);
            else
                query = query.Where(t => t.TimeOfEntryFrom < toTime && t.TimeOfEntryTo > fromTime);

            // Example for a non-parallel slot from 10:00 to 11:00: a ticket from 10:30 to 11:30
            // counts, while one from 11:00 to 12:00 does not, because the bounds are strict.
            return query.Count();
        }

        /// <summary>
        /// Counts cancelled tickets as well.
        /// </summary>
        public int CountTicketsOfEvent(int eventId)
        {
            return DbContext.Tickets.Count(t => t.TicketType.EventId == eventId);
        }

        /// <summary>
        /// Gives the latest LastTimeSynchronized among the event's tickets.
        /// </summary>
        public DateTime? GetLastSynchronizedDateOfTicketByEvent(int eventId)
        {
            // The nullable cast makes FirstOrDefault return null when the event has no ticket.
            return DbContext.Tickets.Where(t => t.TicketType.EventId == eventId)
                .OrderByDescending(t => t.LastTimeSynchronized).Select(t => (DateTime?)t.LastTimeSynchronized).FirstOrDefault();
        }

        /// <summary>
        /// Uses the same flag as GetTicketsToSynchronize, limited to tickets of one event.
        /// </summary>
        public IList<Ticket> GetTicketsToBeSychronized(int eventId)
        {
            return DbContext.Tickets.Where(t => t.HasToBeSynchronized && t.TicketType.EventId == eventId).ToList();
        }

        /// <summary>
        /// Builds the shared query for the list and the count without running it; each filter is
        /// added with AND.
        /// </summary>
        private IQueryable<Ticket> GetBaseTicketsByTicketTypeIds(IList<int> ticketTypeIds, string filter, bool includePCClientOrdersOnly, string stationId, DateTime? fromDate, DateTime? toDate, bool includeCancelledTickets)
        {
            var query = DbContext.Tickets.Where(t => ticketTypeIds.Contains(t.TicketTypeId));

            // The same filter rules as for orders: long digit strings are ticket codes, shorter
            // ones also match the invoice number, text matches the holder's names.
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is trimmed and lower-cased once. The name test below lower-cases the
                // columns so that both sides compare alike.
                filter = filter.Trim().ToLower();

                // Example: 123456789012 checks only the two codes, 1234 also checks the invoice
                // number, and anna checks first name, last name and company. A digit string too
                // long for ulong fails the parse and falls to the second branch.
                if (ulong.TryParse(filter, out _) && filter.Length > 11)
                    query = query.Where(t => t.UniqueKey.StartsWith(filter) || t.DbCode.StartsWith(filter));
                else if (filter.All(char.IsDigit))
                    query = query.Where(t => t.UniqueKey.StartsWith(filter) || t.DbCode.StartsWith(filter) || t.Order.InvoiceNr.ToString().StartsWith(filter));
                else
                    query = query.Where(t => t.FirstName.ToLower().StartsWith(filter) || t.LastName.ToLower().StartsWith(filter) || t.Company.ToLower().StartsWith(filter));
            }

            // With a station id, tickets also need the order's Abbreviation to equal it, on top of
            // the PointOfSaleId test that includePCClientOrdersOnly applies. In that case the flag
            // adds nothing.
            if (stationId != null)
                query = query.Where(t => t.Order.PointOfSaleId == 6561 && t.Order.Abbreviation == stationId);
            else if (includePCClientOrdersOnly)
                query = query.Where(t => t.Order.PointOfSaleId == 6561);

            // Both date bounds are inclusive and compare against BookedDate.
            if (fromDate.HasValue)
                query = query.Where(t => t.BookedDate >= fromDate);

            if (toDate.HasValue)
                query = query.Where(t => t.BookedDate <= toDate);

            // Cancelled tickets stay in by default; only passing false removes them.
            if (!includeCancelledTickets)
                query = query.Where(t => t.IsCancelled == false);

            return query;
        }
    }
}

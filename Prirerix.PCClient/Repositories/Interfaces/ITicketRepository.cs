/*
 * Declares storage for tickets. It has single and bulk insert and update, reads by id, unique key,
 * order and organizer, or ticket type, existence checks, and reads of tickets to synchronize. It
 * also gives sold, not-cancelled and time-slot counts per event or ticket type. Each filtered read
 * shares its argument list with a count method, and include flags pull related data into the
 * results.
 */
using System;
using System.Collections.Generic;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces
{
    public interface ITicketRepository : IPcClientRepository
    {
        IList<Ticket> GetTicketsOfOrganizerByOrderId(int orderId, int organizerId);
        /// <summary>
        /// Returns a HashSet, suited to membership checks against the given ids.
        /// </summary>
        HashSet<int> GetExistingTicketsByIds(IList<int> ticketIds);
        IDictionary<int, Prirerix.PCClient.Models.Ticket> GetTicketsByTicketIds(IList<int> ticketIds, int numberToTake = int.MaxValue, int numberToSkip = 0);
        /// <summary>
        /// includeCancelledTickets defaults to true, unlike the other include flags, so cancelled
        /// tickets are requested unless the caller passes false. CountTicketsByTicketTypeIds has
        /// the same default and filters, so a count and a page built from the same arguments
        /// request the same set.
        /// </summary>
        IList<Prirerix.PCClient.Models.Ticket> GetTicketsByTicketTypeIds(IList<int> ticketTypeIds, string filter = null, bool includePCClientOrdersOnly = false, string stationId = null, DateTime? fromDate = null, DateTime? toDate = null, bool includeTicketTypeInfos = false, bool includeOrderAddress = false, bool includeScanLogs = false, bool includeCancelledTickets = true, int numberToTake = int.MaxValue, int numberToSkip = 0);
        int CountTicketsByTicketTypeIds(IList<int> ticketTypeIds, string filter = null, bool includePCClientOrdersOnly = false, string stationId = null, DateTime? fromDate = null, DateTime? toDate = null, bool includeCancelledTickets = true);
        void InsertTicket(Ticket ticket);
        void InsertTickets(IList<Ticket> tickets);
        void UpdateTicket(Ticket ticket);
        void UpdateTickets(IList<Ticket> tickets);
        IList<Ticket> GetTicketsToSynchronize();
        /// <summary>
        /// Both id and uniqueKey are optional, so a caller may look a ticket up by either one.
        /// </summary>
        Ticket GetTicket(int? id = null, string uniqueKey = null, bool includeOrder = false, bool includeTicketType = false, bool includeTicketTypeInfos = false, bool includeAddress = false, bool includeScanLogs = false, bool includeSeat = false);
        IDictionary<int, int> GetNumberOfNotCancelledTicketsOfTicketTypes(IList<int> ticketTypeIds);
        IDictionary<int, int> GetNumberOfSoldTicketsOfTicketTypes(IList<int> ticketTypeIds);
        IDictionary<int, int> GetNumberOfNotCancelledTicketsOfEvents(IList<int> eventIds);
        IDictionary<int, int> GetNumberOfSoldTicketsOfEvents(IList<int> eventIds);
        int GetNonCancelledTicketsCountOfEventByTimeSlot(TimeSpan fromTime, TimeSpan toTime, bool parallelTimeSlot, int? eventId = null, int? ticketTypeId = null);
        int CountTicketsOfEvent(int eventId);
        DateTime? GetLastSynchronizedDateOfTicketByEvent(int eventId);
        IList<Ticket> GetTicketsToBeSychronized(int eventId);
    }
}

/*
 * Declares storage for tickets created locally. It has single and bulk insert and delete, update,
 * and a single read with optional order and ticket type data. It also gives aggregate counts per
 * ticket type, per event and per time slot, and counts of scanned or not-synchronized tickets.
 */
using System;
using System.Collections.Generic;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces
{
    public interface ILocalTicketRepository : IPcClientRepository
    {
        void InsertLocalTickets(IList<LocalTicket> localTickets);
        void InsertLocalTicket(LocalTicket localTicket);
        void UpdateLocalTicket(LocalTicket localTicket);
        void DeleteLocalTicket(LocalTicket localTicket);
        void DeleteLocalTickets(IList<LocalTicket> localTickets);
        /// <summary>
        /// Each of the four count methods takes a list of ids and returns int counts in a
        /// dictionary keyed by int. They split not-cancelled from sold tickets, once by ticket type
        /// and once by event.
        /// </summary>
        IDictionary<int, int> GetNumberOfNotCancelledLocalTicketsOfTicketTypes(IList<int> ticketTypeIds);
        IDictionary<int, int> GetNumberOfNotCancelledLocalTicketsOfEvents(IList<int> eventIds);
        IDictionary<int, int> GetNumberOfSoldLocalTicketsOfEvents(IList<int> eventIds);
        IDictionary<int, int> GetNumberOfSoldLocalTicketsOfTicketTypes(IList<int> ticketTypeIds);
        int CountNotSynchronizedLocalTicketsByTicketTypeIds(IList<int> ticketTypeIds, string filter = null, string stationId = null, DateTime? fromDate = null, DateTime? toDate = null);
        IList<LocalTicket> GetNotSynchronizedLocalTicketsByTicketTypeIds(IList<int> ticketTypeIds, string filter = null, string stationId = null, DateTime? fromDate = null, DateTime? toDate = null, bool includeTicketTypeInfos = false, bool includeLocalOrder = false, int numberToTake = int.MaxValue, int numberToSkip = 0);
        LocalTicket GetLocalTicket(int id, bool includeLocalOrder = false, bool includeTicketType = false, bool includeTicketTypeInfos = false);
        /// <summary>
        /// Takes a concrete List&lt;int&gt;, not IList&lt;int&gt; like the methods around it, so a
        /// caller holding an IList must convert it first.
        /// </summary>
        int CountScannedLocalTicketsByTicketTypeIds(List<int> ticketTypeIds);
        int CountNotSynchronizedLocalTicketsOfEventByTimeSlot(TimeSpan fromTime, TimeSpan toTime, bool parallelTimeSlot, int? eventId = null, int? ticketTypeId = null);
    }
}

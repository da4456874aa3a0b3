/*
 * Declares storage for orders kept locally by the PC client. It counts and fetches the orders
 * still to synchronize, gives paged filtered reads by ticket type, reads by date range, reads
 * single orders with optional ticket graphs, and covers insert, update and removal of incomplete
 * orders.
 */
using System;
using System.Collections.Generic;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces
{
    public interface ILocalOrderRepository : IPcClientRepository
    {
        void DeleteNotCompletedLocalOrders(int currentLocalOrderId);
        int CountLocalOrdersToSynchronize();
        int CountNotSynchronizedLocalOrdersByTicketTypeIds(IList<int> ticketTypeIds, string filter = null, string stationId = null, DateTime? fromDate = null, DateTime? toDate = null);
        LocalOrder GetLocalOrderById(int localOrderId, bool includeTickets = false, bool includeChildrenTickets = false, bool includeTicketTypes = false, bool includeTicketTypeInfos = false);
        void InsertLocalOrder(LocalOrder localOrder);
        void UpdateLocalOrder(LocalOrder localOrder);
        IList<LocalOrder> GetLocalOrdersByDates(DateTime fromDate, DateTime toDate, bool includeTickets = false);
        /// <summary>
        /// numberToSkip comes before numberToTake here, while
        /// GetNotSynchronizedLocalOrdersByTicketTypeIds takes them the other way round, so pass
        /// them by name.
        /// </summary>
        IList<LocalOrder> GetLocalOrdersToSynchronize(bool includeTickets = false, bool includeChildrenTickets = false, int numberToSkip = 0, int numberToTake = int.MaxValue);
        IList<LocalOrder> GetNotSynchronizedLocalOrdersByTicketTypeIds(IList<int> ticketTypeIds, string filter = null, string stationId = null, DateTime? fromDate = null, DateTime? toDate = null, bool includeTickets = false, int numberToTake = int.MaxValue, int numberToSkip = 0);

    }
}

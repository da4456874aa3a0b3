/*
 * Declares storage for orders. It has single and bulk insert and update, reads by id or id list
 * with optional buyer address, and filtered paged reads and counts by ticket type. It also gives
 * per-event order counts, the last synchronized date per event, and id lists of points of sale and
 * stations.
 */
using System.Collections.Generic;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using System;

namespace Prirerix.PCClient.Repositories.Interfaces
{
    public interface IOrderRepository : IPcClientRepository
    {
        IList<int> GetPointOfSaleIdsOfOrders();
        int CountOrdersOfEvent(int eventId);
        DateTime? GetLastSynchronizedDateOfOrderByEvent(int eventId);
        /// <summary>
        /// Its filter arguments match those of GetOrdersByTicketTypeIds, so one call can size a
        /// result set that the other then pages through with numberToSkip and numberToTake.
        /// </summary>
        int CountOrdersByTicketTypeIds(IList<int> ticketTypeIds, string filter = null, bool includePCClientOrdersOnly = false, string stationId = null, DateTime? fromDate = null, DateTime? toDate = null);
        IList<string> GetStationIdsByTicketTypeIds(IList<int> ticketTypeIds);
        IDictionary<int, Order> GetOrdersByOrderIds(IList<int> orderIds, bool includeBuyerAddress = false);
        Order GetOrderById(int orderId, bool includeTickets = false, bool includeBuyerAddress = false);
        void InsertOrders(IList<Order> orders);
        void InsertOrder(Order order);
        void UpdateOrders(IList<Order> orders);
        void UpdateOrder(Order order);
        IList<Order> GetOrdersByTicketTypeIds(IList<int> ticketTypeIds, string filter = null, bool includePCClientOrdersOnly = false, string stationId = null, DateTime? fromDate = null, DateTime? toDate = null, bool includeTickets = false, bool includeOrderAddress = false, int numberToTake = int.MaxValue, int numberToSkip = 0);
    }
}

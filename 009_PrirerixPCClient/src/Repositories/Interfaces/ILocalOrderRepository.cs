using System;
using System.Collections.Generic;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces
{
    /// <summary>
    /// Contract for orders created on this client that have not yet been synchronized.
    /// </summary>
    public interface ILocalOrderRepository : IPcClientRepository
    {
        /// <summary>
        /// The order passed as currentLocalOrderId is the one kept; the other incomplete local
        /// orders are removed.
        /// </summary>
        void DeleteNotCompletedLocalOrders(int currentLocalOrderId);
        int CountLocalOrdersToSynchronize();
        int CountNotSynchronizedLocalOrdersByTicketTypeIds(IList<int> ticketTypeIds, string filter = null, string stationId = null, DateTime? fromDate = null, DateTime? toDate = null);

    }
}

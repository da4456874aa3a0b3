namespace Prirerix.PCClient.BusinessLogic.Interfaces;

public interface ILocalOrderBusinessLogic
{
    /// <summary>
    /// Removes local orders that were never completed, keeping the one whose id is passed so the
    /// order being worked on survives.
    /// </summary>
    void DeleteNotCompletedLocalOrders(int currentLocalOrderId);
    int CountLocalOrdersToSynchronize();
    Task SyncLocalOrders(int localOrderId);
    bool IsExistShopBasketOrder(int shopBasketOrderId);

    /// <summary>
    /// Counts local orders not yet synchronized for the given ticket types; each null filter
    /// argument leaves that criterion unapplied.
    /// </summary>
    int CountNotSynchronizedLocalOrdersByTicketTypeIds(IList<int> ticketTypeIds, string? filter = null,
        string? stationId = null, DateTime? fromDate = null, DateTime? toDate = null);
}

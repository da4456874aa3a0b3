/*
 * Declares order counts, lookups, a stepwise sync per event, and filtered queries by ticket type.
 * The count and list queries by ticket type share the same optional filters, so a caller can take
 * a total and then page with matching arguments.
 */
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.BusinessLogic.Interfaces;

public interface IOrderBusinessLogic
{
    int CountLiveOrdersOfEvent(int eventId);

    int CountOrdersOfEvent(int eventId);

    /// <summary>
    /// Returns Task&lt;bool&gt;. The skip count has no default, so every caller states its
    /// position; the minimum date is optional.
    /// </summary>
    Task<bool> SyncOrdersOfEvent(int eventId, int numberToSkip, DateTime? minDateToCheck = null);

    IList<int> GetPointOfSaleIdsOfOrders();

    /// <summary>
    /// The result is a nullable date, so an event with no recorded sync may yield null.
    /// </summary>
    DateTime? GetLastSynchronizedDateOfOrderByEvent(int eventId);

    int CountOrdersByTicketTypeIds(IList<int> ticketTypeIds, string? filter = null,
        bool includePCClientOrdersOnly = false, string? stationId = null, DateTime? fromDate = null,
        DateTime? toDate = null);

    IList<string> GetStationIdsByTicketTypeIds(IList<int> ticketTypeIds);

    Order GetOrderDetailsById(int orderId, bool includeTickets = false, bool includeBuyerAddress = false);

    Order GetOrderById(int orderId, int organizerId, Prirerix.Common.Enumerations.LanguageEnum selectedLanguage);

    /// <summary>
    /// With the defaults, a caller asks for every row from the start, with tickets and addresses
    /// left out.
    /// </summary>
    IList<Order> GetOrdersByTicketTypeIds(IList<int> ticketTypeIds, string? filter = null,
        bool includePCClientOrdersOnly = false, string? stationId = null, DateTime? fromDate = null,
        DateTime? toDate = null, bool includeTickets = false, bool includeOrderAddress = false,
        int numberToTake = int.MaxValue, int numberToSkip = 0);
}

/*
 * Declares the operations on locally created orders: creating one, adding and removing tickets,
 * setting the payment type, applying and removing promotion codes, confirming, updating the
 * address, and pushing orders to the server. A caller gets a LocalOrder from CreateLocalOrder or
 * GetLocalOrderById and passes that same instance into the changing methods. Most of those methods
 * return void, so the caller keeps working with the object it already holds.
 */
using Prirerix.Common.Enumerations;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.BusinessLogic.Interfaces;

public interface ILocalOrderBusinessLogic
{
    void DeleteNotCompletedLocalOrders(int currentLocalOrderId);
    int CountLocalOrdersToSynchronize();
    /// <summary>
    /// The two overloads differ only in scope: one takes no argument and the other takes a single
    /// local order id. Both are asynchronous and return no result.
    /// </summary>
    Task SyncLocalOrders();
    Task SyncLocalOrders(int localOrderId);
    bool IsExistShopBasketOrder(int shopBasketOrderId);

    /// <summary>
    /// Takes the same optional filters as GetNotSynchronizedLocalOrdersByTicketTypeIds, so one set
    /// of arguments can give both a total and a page. All filters default to null, so a caller may
    /// pass only the ticket type ids.
    /// </summary>
    int CountNotSynchronizedLocalOrdersByTicketTypeIds(IList<int> ticketTypeIds, string? filter = null,
        string? stationId = null, DateTime? fromDate = null, DateTime? toDate = null);

    LocalOrder CreateLocalOrder(int organizerId, int pointOfSaleId, string currency, string stationId, PaymentTypeEnum paymentType);
    void CheckOrderConfirmStatus(LocalOrder localOrder);
    void SetLocalOrderPaymentMethod(LocalOrder localOrder, PaymentTypeEnum paymentType);
    void ConfirmLocalOrder(LocalOrder localOrder);
    /// <summary>
    /// Reports success as a bool and passes extra results out through two out parameters: the
    /// unlocked ticket type ids and an error message. Because they are out parameters, every
    /// implementation must assign both before returning.
    /// </summary>
    bool ApplyPromotionCode(LocalOrder localOrder, string code, out IList<int> unlockedTicketTypeIds, out string errorMessage);
    bool RemovePromotionCode(LocalOrder localOrder, string code);

    /// <summary>
    /// Each tuple is (ticketTypeId, zoneId, seatId, quantity, promotionCode, timeSlotFrom, timeSlotTo).
    /// </summary>
    void AddTicketsToLocalOrder(LocalOrder localOrder, List<Tuple<int, int?, int?, int, string, TimeSpan?, TimeSpan?>> ticketsToAdd);
    void DeleteTicketsFromLocalOrder(LocalOrder localOrder, List<int> localTicketIds);
    Task UpdateLocalOrderAddress(LocalOrder localOrder);
    /// <summary>
    /// The include flags default to false, so a caller asks for tickets, histories or cash register
    /// operations only by setting them. The return type is non-nullable.
    /// </summary>
    LocalOrder GetLocalOrderById(int orderId, bool includeLocalTickets = false, bool includeOrderHistories = false, bool includeCashRegisterOperations = false);
    IList<LocalOrder> GetLocalOrdersByDates(DateTime fromDate, DateTime toDate, bool includeTickets = false);
    /// <summary>
    /// Pages by a skip count and a take count, and neither has a default.
    /// </summary>
    IList<LocalOrder> GetLocalOrdersToSynchronize(int numberToSkip, int numberToTake);
    /// <summary>
    /// With the defaults, a caller asks for descending order, no tickets, and every row from the
    /// start (take int.MaxValue, skip 0).
    /// </summary>
    IList<LocalOrder> GetNotSynchronizedLocalOrdersByTicketTypeIds(IList<int> ticketTypeIds, string? filterBy = null,
        string? stationId = null, DateTime? fromDate = null, DateTime? toDate = null, bool isOrderByDesc = true,
        bool includeLocalTickets = false, int numberOfRowsToTake = int.MaxValue, int numberToSkip = 0);
}

/*
 * Declares ticket reads, counts, syncs, address updates, cancellation and PDF retrieval. The
 * queries by ticket type share one set of filters in which includeCancelledTickets defaults to
 * true, so a caller must pass false to ask for cancelled tickets to be left out.
 */
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.BusinessLogic.Interfaces;

public interface ITicketBusinessLogic
{
    int CountLiveTicketsOfEvent(int eventId);

    Task<bool> SyncTicketsOfEvent(int eventId, int page = 0, DateTime? minDateToCheck = null);

    /// <summary>
    /// With the defaults, a caller asks for every row from the start with related data left out,
    /// except cancelled tickets, which default to included.
    /// </summary>
    IList<Ticket> GetTicketsByTicketTypeIds(IList<int> ticketTypeIds, string? filter = null,
        bool includePCClientOrdersOnly = false, string? stationId = null, DateTime? fromDate = null,
        DateTime? toDate = null, bool includeTicketTypeInfos = false, bool includeOrderAddress = false,
        bool includeScanLogs = false, bool includeCancelledTickets = true, int numberToTake = int.MaxValue, int numberToSkip = 0);

    int CountTicketsByTicketTypeIds(IList<int> ticketTypeIds, string? filter = null,
        bool includePCClientOrdersOnly = false, string? stationId = null,
        DateTime? fromDate = null, DateTime? toDate = null, bool includeCancelledTickets = true);

    Task UpdateTicketAddress(Ticket ticket);

    /// <summary>
    /// The id and uniqueKey are both optional and nullable, so a caller may identify a ticket by
    /// either one. The result is nullable.
    /// </summary>
    Ticket? GetTicket(int? id = null, string? uniqueKey = null, bool includeOrder = false,
        bool includeTicketType = false, bool includeTicketTypeInfos = false, bool includeAddress = false,
        bool includeScanLogs = false, bool includeSeat = false);

    bool HasEntered(Ticket ticket);

    int CountTicketsOfEvent(int eventId);

    /// <summary>
    /// Returns Task&lt;byte[]?&gt;, so the awaited result may be null.
    /// </summary>
    Task<byte[]?> GetPdfTicketsOfOrderByOrderId(int orderId, int organizerId);

    IList<Ticket> GetTicketsByEventIds(List<int> eventIds, bool includeCancelledTickets = true);

    /// <summary>
    /// Takes a station id along with the ticket id and reports the outcome as a bool.
    /// </summary>
    bool CancelTicketByOrganizer(int ticketId, string stationId);

    DateTime? GetLastSynchronizedDateOfTicketByEvent(int eventId);

    Task SyncTicketAddressesToServer(int eventId);
}

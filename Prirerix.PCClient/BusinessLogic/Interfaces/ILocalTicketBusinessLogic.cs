/*
 * Declares queries and updates for locally stored tickets: offline check-in and its reset, address
 * updates, deletion, scanned counts, and counts and pages of tickets not yet synchronized. The
 * count and list methods by ticket type share the same optional filters, so the same arguments can
 * give a total and a page.
 */
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.BusinessLogic.Interfaces;

public interface ILocalTicketBusinessLogic
{
    Task UpdateTicketAddress(LocalTicket ticket);

    void DeleteLocalTicket(LocalTicket localTicket);

    int CountNotSynchronizedLocalTicketsByTicketTypeIds(IList<int> ticketTypeIds, string? filter = null,
        string? stationId = null, DateTime? fromDate = null, DateTime? toDate = null);

    /// <summary>
    /// Take defaults to int.MaxValue and skip to 0, which asks for every matching row from the
    /// start.
    /// </summary>
    IList<LocalTicket> GetNotSynchronizedLocalTicketsByTicketTypeIds(IList<int> ticketTypeIds, string? filter = null,
        string? stationId = null, DateTime? fromDate = null, DateTime? toDate = null, bool includeTicketTypeInfos = false,
        bool includeLocalOrder = false, int numberToTake = int.MaxValue, int numberToSkip = 0);

    /// <summary>
    /// The return is nullable, so callers must handle an id that has no match.
    /// </summary>
    LocalTicket? GetLocalTicket(int id, bool includeLocalOrder = false, bool includeTicketType = false,
        bool includeTicketTypeInfos = false);

    void CheckInLocalTicketOffline(LocalTicket localTicket);

    void ResetLocalTicketCheckInStatusOffline(LocalTicket localTicket);

    void UpdateLocalTicket(LocalTicket localTicket);

    int CountScannedLocalTicketsByTicketTypeIds(List<int> ticketTypeIds);
    IList<LocalTicket> GetNotSynchronizedLocalTicketsByEventIds(IList<int> eventIds);
}

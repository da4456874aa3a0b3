/*
 * Declares scan log counting, check-in recording for synced and local tickets, check-in resets,
 * per-ticket history, and sync in both directions. SyncScanLogsOfEvent pages by a page number
 * defaulting to 0 and an optional minimum date, and returns Task<bool>. SyncScanLogsToOnline takes
 * no arguments.
 */
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.BusinessLogic.Interfaces;

public interface IScanLogBusinessLogic
{
    int CountLiveScanLogsOfEvent(int eventId);

    Task<bool> SyncScanLogsOfEvent(int eventId, int page = 0, DateTime? minDateToCheck = null);

    void CheckIn(Ticket ticket, int organizerId);

    void CheckInLocalTicket(LocalTicket ticket, int eventId, int organizerId);

    void ResetTicketCheckInStatus(int ticketId);

    IList<ScanLog> GetScanLogsOfTicket(int ticketId);

    Task SyncScanLogsToOnline();

    int CountScannedTicketsByTicketTypeIds(List<int> ticketTypeIds);
    int CountScanLogsOfEvent(int eventId);
    DateTime? GetLastSynchronizedDateOfScanLogsByEvent(int eventId);
}

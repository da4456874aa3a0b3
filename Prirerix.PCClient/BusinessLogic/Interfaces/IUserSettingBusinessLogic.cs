/*
 * Declares getters and setters for client-side settings. They cover the selected organizer,
 * events, ticket types and language, and the logged-in user's name, password and id. They also
 * cover terminal pairing data, the station id, printer settings, the current local order, cash
 * defaults and the bill number, and per-event last sync times for orders, tickets and scan logs.
 */
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.BusinessLogic.Interfaces;

public interface IUserSettingBusinessLogic
{
    int GetSelectedOrganizerId();
    void SetSelectedOrganizerId(int organizerId);
    /// <summary>
    /// Selected event ids and ticket type ids are exchanged as HashSet&lt;int&gt;, so any
    /// duplicates collapse into one entry.
    /// </summary>
    HashSet<int> GetSelectedEventIds();
    void SetSelectedEventIds(HashSet<int> selectedEventIds);
    HashSet<int> GetSelectedTicketTypeIds();
    void SetSelectedTicketTypeIds(HashSet<int> selectedTicketTypeIds);
    void SetSelectedLanguageId(int selectedLanguageId);
    int GetSelectedLanguageId();
    void SetLoggedInUserName(string userName);
    string GetLoggedInUserName();
    string GetLoggedInUserPassword();
    void SetLoggedInUserPassword(string password);
    int GetLoggedInUserId();
    void SetLoggedInUserId(int loginUserId);
    IList<CreditCardTerminal> GetCreditCardTerminals();
    void SetCreditCardTerminals(IList<CreditCardTerminal> creditCardTerminals);
    void SetTerminalPairingCode(string userName);
    string GetTerminalPairingCode();
    void SetTerminalPairingInfo(string userName);
    string GetTerminalPairingInfo();
    void DeleteTerminalPairingCode();
    void DeleteTerminalPairingInfo();
    /// <summary>
    /// Called without an argument, it passes "01" as the station id.
    /// </summary>
    void SetStationId(string stationId = "01");
    string GetStationId();

    void SetPrinterSettings(PrinterSettings printerSettings);

    PrinterSettings? GetPrinterSettings();

    void SetOrganizerIdOfLoginUser(int organizerId);

    int GetOrganizerIdOfLoginUser();

    /// <summary>
    /// Paired with SetCurrentLocalOrderId. DeleteNotCompletedLocalOrders in
    /// ILocalOrderBusinessLogic also takes a current local order id.
    /// </summary>
    int GetCurrentLocalOrderId();

    void SetCurrentLocalOrderId(int localOrderId);

    /// <summary>
    /// Returns a nullable bool, so a caller can tell an unset flag apart from false.
    /// </summary>
    bool? GetHasToBeSynchronizedOrders();

    void SetHasToBeSynchronizedOrders(bool hasTobeSyncOrders);

    /// <summary>
    /// Each event id keys its own seat map position string, and the getter may return null.
    /// </summary>
    string? GetSeatMapPositionForEvent(int eventId);

    void SetSeatMapPositionForEvent(int eventId, string seatmapPosition);

    void SetDefaultCashBalance(decimal defaultCashIn);
    /// <summary>
    /// Returns a nullable decimal, so an absent value is distinct from zero.
    /// </summary>
    decimal? GetDefaultCashIn();

    void SetNextCashRegisterBillNumber(int nextCashRegisterBillNumber);
    int GetNextCashRegisterBillNumber();

    /// <summary>
    /// Each of the three per-event timestamp pairs is keyed by event id, and every getter returns a
    /// nullable DateTime.
    /// </summary>
    DateTime? GetLastTimeOrdersOfEventSynchronized(int eventId);
    void SetLastTimeOrdersOfEventSynchronized(int eventId, DateTime lastSynchronizedDateTime);

    DateTime? GetLastTimeTicketsOfEventSynchronized(int eventId);
    void SetLastTimeTicketsOfEventSynchronized(int eventId, DateTime lastSynchronizedDateTime);

    DateTime? GetLastTimeScanLogsOfEventSynchronized(int eventId);
    void SetLastTimeScanLogsOfEventSynchronized(int eventId, DateTime lastSynchronizedDateTime);

    bool? GetHasToKeepLoggedIn();

    void SetHasToKeepLoggedIn(bool hasToKeepLoggedIn);

    string? GetPaytecPairingInfo();

    void SetPaytecPairingInfo(string pairingInfo);

    void DeletePaytecPairingInfo();
}

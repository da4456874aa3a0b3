/*
 * Refreshes a local PCClientSettings object in place from the settings the server sends.
 * Afterwards the client's payment options, cashier check-in rule and per-flow entry and print
 * defaults match the server's. The method returns nothing, so callers keep working with the same
 * instance they passed in.
 */
namespace Prirerix.PCClient.Models.Extensions;

public static class PCClientSettingsExtensions
{
    /// <summary>
    /// Copies the values the API model carries onto the local PCClientSettings.
    /// </summary>
    public static void MapPCClientSettingsApiModel(this PCClientSettings pCClientSettings, Prirerix.Common.ApiModels.LoginUserPCClientSettings.PCClientSettingsApiModel pCClientSettingsApiModel)
    {
        // Each value, LanguageId included, is copied as it is with no conversion or merge. A
        // default value coming from the API replaces whatever the local settings held before.
        pCClientSettings.LanguageId = pCClientSettingsApiModel.LanguageId;
        pCClientSettings.IsPaymentByCashActive = pCClientSettingsApiModel.IsPaymentByCashActive;
        pCClientSettings.IsPaymentByCreditcardActive = pCClientSettingsApiModel.IsPaymentByCreditcardActive;
        pCClientSettings.IsPaymentByInvoiceActive = pCClientSettingsApiModel.IsPaymentByInvoiceActive;
        pCClientSettings.EnforceCashierCheckIn = pCClientSettingsApiModel.EnforceCashierCheckIn;
        // Three groups of flags follow, one for each flow: ticket booking, guest list and scan
        // list. The scan list group has no PDF ticket and no confirmation email flag, and the
        // guest list group has no confirmation email flag. Those options are therefore not taken
        // from the server for those flows.
        pCClientSettings.TicketBookingMarkAsEntered = pCClientSettingsApiModel.TicketBookingMarkAsEntered;
        pCClientSettings.TicketBookingPrintReceipt = pCClientSettingsApiModel.TicketBookingPrintReceipt;
        pCClientSettings.TicketBookingPrintTicket = pCClientSettingsApiModel.TicketBookingPrintTicket;
        pCClientSettings.TicketBookingPrintTicketPdf = pCClientSettingsApiModel.TicketBookingPrintTicketPdf;
        pCClientSettings.TicketBookingPrintBadge = pCClientSettingsApiModel.TicketBookingPrintBadge;
        pCClientSettings.TicketBookingConfirmationEmail = pCClientSettingsApiModel.TicketBookingConfirmationEmail;
        pCClientSettings.GuestListMarkAsEntered = pCClientSettingsApiModel.GuestListMarkAsEntered;
        pCClientSettings.GuestListPrintReceipt = pCClientSettingsApiModel.GuestListPrintReceipt;
        pCClientSettings.GuestListPrintTicket = pCClientSettingsApiModel.GuestListPrintTicket;
        pCClientSettings.GuestListPrintTicketPdf = pCClientSettingsApiModel.GuestListPrintTicketPdf;
        pCClientSettings.GuestListPrintBadge = pCClientSettingsApiModel.GuestListPrintBadge;
        pCClientSettings.ScanListMarkAsEntered = pCClientSettingsApiModel.ScanListMarkAsEntered;
        pCClientSettings.ScanListPrintReceipt = pCClientSettingsApiModel.ScanListPrintReceipt;
        pCClientSettings.ScanListPrintTicket = pCClientSettingsApiModel.ScanListPrintTicket;
        pCClientSettings.ScanListPrintBadge = pCClientSettingsApiModel.ScanListPrintBadge;
    }
}

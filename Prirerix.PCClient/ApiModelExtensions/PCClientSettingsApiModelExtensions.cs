/*
 * Copies the PC client's local settings into the settings API model, one flag at a time,
 * overwriting the target in place. Apart from the language id and the final cashier check-in
 * switch, the flags fall into four groups: payment methods, then the ticket booking, guest list
 * and scan list workflows, each workflow group listing its own mark-as-entered and printing
 * switches.
 */
namespace Prirerix.PCClient.ApiModelExtensions
{
    public static class PCClientSettingsApiModelExtensions
    {
        public static void MapPCClientSettings(this Common.ApiModels.LoginUserPCClientSettings.PCClientSettingsApiModel pCClientSettingsApiModel, Models.PCClientSettings pCClientSettings)
        {
            pCClientSettingsApiModel.LanguageId = pCClientSettings.LanguageId;

            pCClientSettingsApiModel.IsPaymentByCashActive = pCClientSettings.IsPaymentByCashActive;
            pCClientSettingsApiModel.IsPaymentByCreditcardActive = pCClientSettings.IsPaymentByCreditcardActive;
            pCClientSettingsApiModel.IsPaymentByInvoiceActive = pCClientSettings.IsPaymentByInvoiceActive;

            // Ticket booking is the only group with a confirmation e-mail flag in this mapping.
            pCClientSettingsApiModel.TicketBookingMarkAsEntered = pCClientSettings.TicketBookingMarkAsEntered;
            pCClientSettingsApiModel.TicketBookingPrintReceipt = pCClientSettings.TicketBookingPrintReceipt;
            pCClientSettingsApiModel.TicketBookingPrintTicket = pCClientSettings.TicketBookingPrintTicket;
            pCClientSettingsApiModel.TicketBookingPrintTicketPdf = pCClientSettings.TicketBookingPrintTicketPdf;
            pCClientSettingsApiModel.TicketBookingPrintBadge = pCClientSettings.TicketBookingPrintBadge;
            pCClientSettingsApiModel.TicketBookingConfirmationEmail = pCClientSettings.TicketBookingConfirmationEmail;

            // The guest list has the same print switches as ticket booking, including the PDF
            // ticket, but no e-mail flag.
            pCClientSettingsApiModel.GuestListMarkAsEntered = pCClientSettings.GuestListMarkAsEntered;
            pCClientSettingsApiModel.GuestListPrintReceipt = pCClientSettings.GuestListPrintReceipt;
            pCClientSettingsApiModel.GuestListPrintTicket = pCClientSettings.GuestListPrintTicket;
            pCClientSettingsApiModel.GuestListPrintBadge = pCClientSettings.GuestListPrintBadge;
            pCClientSettingsApiModel.GuestListPrintTicketPdf = pCClientSettings.GuestListPrintTicketPdf;

            // The scan list group carries no PDF ticket switch here.
            pCClientSettingsApiModel.ScanListMarkAsEntered = pCClientSettings.ScanListMarkAsEntered;
            pCClientSettingsApiModel.ScanListPrintReceipt = pCClientSettings.ScanListPrintReceipt;
            pCClientSettingsApiModel.ScanListPrintTicket = pCClientSettings.ScanListPrintTicket;
            pCClientSettingsApiModel.ScanListPrintBadge = pCClientSettings.ScanListPrintBadge;

            // EnforceCashierCheckIn stands apart from the workflow groups and is copied last.
            pCClientSettingsApiModel.EnforceCashierCheckIn = pCClientSettings.EnforceCashierCheckIn;
        }
    }
}

/*
 * Loads the stored workflow steps for ticket booking, guest list and scan list into the view
 * model, in one direction only.
 */
using Prirerix.PCClient.Models;
using Prirerix.PCClient.ViewModels.Settings.WorkFlowSettings;

namespace Prirerix.PCClient.ViewModels.Extensions.WorkFlowSettings
{
    public static class WorkFlowSettingsViewModelExtension
    {
        /// <summary>
        /// An unset step maps to 0, which matches no PcClientWorkFlowEnum button.
        /// </summary>
        public static void MapLoginUserPCClientSetting(this WorkFlowSettingsViewModel workFlowSettingsViewModel, PCClientSettings pcClientSettings)
        {
            // Each stored step is nullable and is replaced by 0 when unset. Values that are set
            // are copied as they are, with no check against PcClientWorkFlowEnum.
            workFlowSettingsViewModel.TicketBookingMarkAsEntered = pcClientSettings.TicketBookingMarkAsEntered ?? 0;
            workFlowSettingsViewModel.TicketBookingPrintReceipt = pcClientSettings.TicketBookingPrintReceipt ?? 0;
            workFlowSettingsViewModel.TicketBookingPrintTicket = pcClientSettings.TicketBookingPrintTicket ?? 0;
            workFlowSettingsViewModel.TicketBookingPrintTicketPdf = pcClientSettings.TicketBookingPrintTicketPdf ?? 0;
            workFlowSettingsViewModel.TicketBookingPrintBadge = pcClientSettings.TicketBookingPrintBadge ?? 0;
            workFlowSettingsViewModel.TicketBookingConfirmationEmail = pcClientSettings.TicketBookingConfirmationEmail ?? 0;
            // The guest list has no confirmation email step, unlike ticket booking.
            workFlowSettingsViewModel.GuestListMarkAsEntered = pcClientSettings.GuestListMarkAsEntered ?? 0;
            workFlowSettingsViewModel.GuestListPrintReceipt = pcClientSettings.GuestListPrintReceipt ?? 0;
            workFlowSettingsViewModel.GuestListPrintTicket = pcClientSettings.GuestListPrintTicket ?? 0;
            workFlowSettingsViewModel.GuestListPrintTicketPdf = pcClientSettings.GuestListPrintTicketPdf ?? 0;
            workFlowSettingsViewModel.GuestListPrintBadge = pcClientSettings.GuestListPrintBadge ?? 0;
            // The scan list has neither a ticket PDF nor a confirmation email step. It has only
            // mark-as-entered, receipt, ticket and badge.
            workFlowSettingsViewModel.ScanListMarkAsEntered = pcClientSettings.ScanListMarkAsEntered ?? 0;
            workFlowSettingsViewModel.ScanListPrintReceipt = pcClientSettings.ScanListPrintReceipt ?? 0;
            workFlowSettingsViewModel.ScanListPrintTicket = pcClientSettings.ScanListPrintTicket ?? 0;
            workFlowSettingsViewModel.ScanListPrintBadge = pcClientSettings.ScanListPrintBadge ?? 0;
            // An unset value turns into false, so cashier check-in is not enforced unless it was
            // explicitly stored as true.
            workFlowSettingsViewModel.EnforceCashierCheckIn = pcClientSettings.EnforceCashierCheckIn == true;
        }
    }
}

/*
 * Fills the printer settings view model from the stored printer settings, in one direction only,
 * property by property.
 */
using Prirerix.PCClient.ViewModels.Settings.PrinterSettings;

namespace Prirerix.PCClient.ViewModels.Extensions.PrinterSettings
{
    public static class PrinterSettingsViewModelExtension
    {
        /// <summary>
        /// Header images are not mapped; the view loads them from the stored file names.
        /// </summary>
        public static void MapLoginUserPCClientSetting(this PrinterSettingsViewModel printerSettingsViewModel, Models.PrinterSettings printerSettings)
        {
            printerSettingsViewModel.TicketPrinter = printerSettings.TicketPrinter;
            // A stored null template is shown as template 0. The printer names, the badge settings
            // id and the two logo flags pass through unchanged.
            printerSettingsViewModel.TicketTemplate = printerSettings.TicketTemplate ?? 0;
            printerSettingsViewModel.HidePrirerixLogoOnTicket = printerSettings.HidePrirerixLogoOnTicket;
            printerSettingsViewModel.BadgePrinter = printerSettings.BadgePrinter;
            printerSettingsViewModel.BadgeSettingsId = printerSettings.BadgeSettingsId;
            printerSettingsViewModel.CashRegisterPrinter = printerSettings.CashRegisterPrinter;
            printerSettingsViewModel.ReceiptPrinter = printerSettings.ReceiptPrinter;
            printerSettingsViewModel.HidePrirerixLogoOnReceipt = printerSettings.HidePrirerixLogoOnReceipt;
        }
    }
}

/*
 * Maps the three payment-method switches between the stored client settings and the ticket sales
 * settings view model, in both directions. It also copies a credit card terminal's id, name,
 * active flag and pairing code into its view model.
 */
using Prirerix.PCClient.Models;
using Prirerix.PCClient.ViewModels.Settings.TicketSalesSettings;

namespace Prirerix.PCClient.ViewModels.Extensions.TicketSalesSettings
{
    public static class TicketSalesSettingsViewModelExtension
    {
        public static void MapLoginUserPCClientSetting(this TicketSalesSettingsViewModel ticketSalesSettingsViewModel, PCClientSettings pcClientSettings)
        {
            // The comparison with true turns null into false. An unset method shows as off, and
            // saving then stores false rather than null.
            ticketSalesSettingsViewModel.IsPaymentByCashActive = pcClientSettings.IsPaymentByCashActive == true;
            ticketSalesSettingsViewModel.IsPaymentByCreditcardActive = pcClientSettings.IsPaymentByCreditcardActive == true;
            ticketSalesSettingsViewModel.IsPaymentByInvoiceActive = pcClientSettings.IsPaymentByInvoiceActive == true;
        }

        public static void MapTicketSalesSettingsViewModel(this PCClientSettings pcClientSettings, TicketSalesSettingsViewModel ticketSalesSettingsViewModel)
        {
            pcClientSettings.IsPaymentByCashActive = ticketSalesSettingsViewModel.IsPaymentByCashActive;
            pcClientSettings.IsPaymentByCreditcardActive = ticketSalesSettingsViewModel.IsPaymentByCreditcardActive;
            pcClientSettings.IsPaymentByInvoiceActive = ticketSalesSettingsViewModel.IsPaymentByInvoiceActive;
        }

        /// <summary>
        /// One-way only: edits to the terminal view model are not copied back by this class.
        /// </summary>
        public static void MapCreditCardTerminal(this CreditCardTerminalViewModel creditCardTerminalViewModel, CreditCardTerminal creditCardTerminal)
        {
            creditCardTerminalViewModel.Id = creditCardTerminal.Id;
            creditCardTerminalViewModel.Name = creditCardTerminal.Name;
            creditCardTerminalViewModel.IsActive = creditCardTerminal.IsActive;
            creditCardTerminalViewModel.PairingCode = creditCardTerminal.PairingCode;
        }
    }
}

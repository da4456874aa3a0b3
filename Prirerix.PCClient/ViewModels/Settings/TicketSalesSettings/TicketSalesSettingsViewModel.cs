/*
 * Holds ticket sales settings: three payment method flags, an optional cash register date range, a
 * pairing code and a list of card terminals. Each setter stores its value and calls
 * OnPropertyRaised with the property name as a literal, even when the value is unchanged. Nothing
 * here loads, saves or validates the values.
 */
using System;
using System.Collections.ObjectModel;

namespace Prirerix.PCClient.ViewModels.Settings.TicketSalesSettings
{
    public class TicketSalesSettingsViewModel : Base.NotifyPropertyViewModel
    {
        #region Fields

        private bool _isPaymentByCashActive;
        private bool _isPaymentByCreditcardActive;
        private bool _isPaymentByInvoiceActive;
        /// <summary>
        /// Both ends of the range are nullable and unrelated in code. Nothing keeps
        /// CashRegisterFromDate at or before CashRegisterToDate, and null is stored as is.
        /// </summary>
        private DateTime? _cashRegisterFromDate;
        private DateTime? _cashRegisterToDate;
        /// <summary>
        /// This PairingCode is separate from each CreditCardTerminalViewModel.PairingCode, so
        /// setting one never changes the others.
        /// </summary>
        private string _pairingCode;
        private ObservableCollection<CreditCardTerminalViewModel> _creditCardTerminals;
        #endregion
        #region Constructors

        /// <summary>
        /// Only the terminal list is created, through its setter. The flags start false, and both
        /// dates and the pairing code start null.
        /// </summary>
        public TicketSalesSettingsViewModel()
        {
            CreditCardTerminals = new ObservableCollection<CreditCardTerminalViewModel>();
        }
        #endregion
        #region Properties

        public bool IsPaymentByCashActive
        {
            get { return _isPaymentByCashActive; }
            set
            {
                _isPaymentByCashActive = value;
                OnPropertyRaised("IsPaymentByCashActive");
            }
        }

        public bool IsPaymentByCreditcardActive
        {
            get { return _isPaymentByCreditcardActive; }
            set
            {
                _isPaymentByCreditcardActive = value;
                OnPropertyRaised("IsPaymentByCreditcardActive");
            }
        }

        public bool IsPaymentByInvoiceActive
        {
            get { return _isPaymentByInvoiceActive; }
            set
            {
                _isPaymentByInvoiceActive = value;
                OnPropertyRaised("IsPaymentByInvoiceActive");
            }
        }

        public DateTime? CashRegisterFromDate
        {
            get { return _cashRegisterFromDate; }
            set
            {
                _cashRegisterFromDate = value;
                OnPropertyRaised("CashRegisterFromDate");
            }
        }

        public DateTime? CashRegisterToDate
        {
            get { return _cashRegisterToDate; }
            set
            {
                _cashRegisterToDate = value;
                OnPropertyRaised("CashRegisterToDate");
            }
        }

        public string PairingCode
        {
            get { return _pairingCode; }
            set
            {
                _pairingCode = value;
                OnPropertyRaised("PairingCode");
            }
        }

        /// <summary>
        /// Swapping the whole list calls OnPropertyRaised. Changes to the items raise the
        /// collection's own CollectionChanged event instead.
        /// </summary>
        public ObservableCollection<CreditCardTerminalViewModel> CreditCardTerminals
        {
            get { return _creditCardTerminals; }
            set
            {
                _creditCardTerminals = value;
                OnPropertyRaised("CreditCardTerminals");
            }
        }

        #endregion
    }
}

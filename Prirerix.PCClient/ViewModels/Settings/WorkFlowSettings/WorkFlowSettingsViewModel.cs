/*
 * Holds workflow settings grouped by the prefixes TicketBooking, GuestList and ScanList. The
 * groups have six, five and four int settings. It also carries a cashier check-in flag, a nullable
 * default cash-in amount and a next bill number, and each of the last two has a Saved counterpart.
 * Each setter stores its value and calls OnPropertyRaised with the property name as a literal.
 * There is no range check and no link between any two properties.
 */
namespace Prirerix.PCClient.ViewModels.Settings.WorkFlowSettings
{
    public class WorkFlowSettingsViewModel : Base.NotifyPropertyViewModel
    {
        #region Fields

        /// <summary>
        /// These settings are ints, not bools, so any int, including 0 and negatives, is stored
        /// unchanged.
        /// </summary>
        private int _ticketBookingMarkAsEntered;
        private int _ticketBookingPrintReceipt;
        private int _ticketBookingPrintTicket;
        private int _ticketBookingPrintTicketPdf;
        private int _ticketBookingPrintBadge;
        private int _ticketBookingConfirmationEmail;
        private int _guestListMarkAsEntered;
        private int _guestListPrintReceipt;
        private int _guestListPrintTicket;
        private int _guestListPrintTicketPdf;
        private int _guestListPrintBadge;
        /// <summary>
        /// The ScanList group has no PrintTicketPdf or ConfirmationEmail setting, so code that
        /// treats the three groups alike cannot assume they share the same members.
        /// </summary>
        private int _scanListMarkAsEntered;
        private int _scanListPrintReceipt;
        private int _scanListPrintTicket;
        private int _scanListPrintBadge;
        private bool _enforceCashierCheckIn;
        /// <summary>
        /// Null and 0 differ here: null means no amount has been given, while 0m is a given amount
        /// of zero.
        /// </summary>
        private decimal? _defaultCashIn;
        /// <summary>
        /// Each Saved value is stored on its own. Setting DefaultCashIn does not touch
        /// SavedDefaultCashIn, and setting the bill number does not touch its Saved counterpart, so
        /// any copying between them is left to the caller.
        /// </summary>
        private decimal? _savedDefaultCashIn;
        /// <summary>
        /// The bill number has no bound or increment logic here. A caller adding 1 to int.MaxValue
        /// would wrap to int.MinValue in C#'s default unchecked context.
        /// </summary>
        private int _nextCashRegisterBillNumber;
        private int _savedNextCashRegisterBillNumber;

        #endregion
        #region Constructors

        /// <summary>
        /// Assigns nothing, so every int setting and both bill numbers start at 0,
        /// EnforceCashierCheckIn is false and both cash-in amounts are null.
        /// </summary>
        public WorkFlowSettingsViewModel()
        {

        }

        #endregion
        #region Properties

        /// <summary>
        /// As with every setter here, assigning the current value again still calls
        /// OnPropertyRaised.
        /// </summary>
        public int TicketBookingMarkAsEntered
        {
            get { return _ticketBookingMarkAsEntered; }
            set
            {
                _ticketBookingMarkAsEntered = value;
                OnPropertyRaised("TicketBookingMarkAsEntered");
            }
        }

        public int TicketBookingPrintReceipt
        {
            get { return _ticketBookingPrintReceipt; }
            set
            {
                _ticketBookingPrintReceipt = value;
                OnPropertyRaised("TicketBookingPrintReceipt");
            }
        }

        public int TicketBookingPrintTicket
        {
            get { return _ticketBookingPrintTicket; }
            set
            {
                _ticketBookingPrintTicket = value;
                OnPropertyRaised("TicketBookingPrintTicket");
            }
        }

        public int TicketBookingPrintTicketPdf
        {
            get { return _ticketBookingPrintTicketPdf; }
            set
            {
                _ticketBookingPrintTicketPdf = value;
                OnPropertyRaised("TicketBookingPrintTicketPdf");
            }
        }

        public int TicketBookingPrintBadge
        {
            get { return _ticketBookingPrintBadge; }
            set
            {
                _ticketBookingPrintBadge = value;
                OnPropertyRaised("TicketBookingPrintBadge");
            }
        }

        public int TicketBookingConfirmationEmail
        {
            get { return _ticketBookingConfirmationEmail; }
            set
            {
                _ticketBookingConfirmationEmail = value;
                OnPropertyRaised("TicketBookingConfirmationEmail");
            }
        }

        public int GuestListMarkAsEntered
        {
            get { return _guestListMarkAsEntered; }
            set
            {
                _guestListMarkAsEntered = value;
                OnPropertyRaised("GuestListMarkAsEntered");
            }
        }

        public int GuestListPrintReceipt
        {
            get { return _guestListPrintReceipt; }
            set
            {
                _guestListPrintReceipt = value;
                OnPropertyRaised("GuestListPrintReceipt");
            }
        }

        public int GuestListPrintTicket
        {
            get { return _guestListPrintTicket; }
            set
            {
                _guestListPrintTicket = value;
                OnPropertyRaised("GuestListPrintTicket");
            }
        }

        public int GuestListPrintTicketPdf
        {
            get { return _guestListPrintTicketPdf; }
            set
            {
                _guestListPrintTicketPdf = value;
                OnPropertyRaised("GuestListPrintTicketPdf");
            }
        }

        public int GuestListPrintBadge
        {
            get { return _guestListPrintBadge; }
            set
            {
                _guestListPrintBadge = value;
                OnPropertyRaised("GuestListPrintBadge");
            }
        }

        public int ScanListMarkAsEntered
        {
            get { return _scanListMarkAsEntered; }
            set
            {
                _scanListMarkAsEntered = value;
                OnPropertyRaised("ScanListMarkAsEntered");
            }
        }

        public int ScanListPrintReceipt
        {
            get { return _scanListPrintReceipt; }
            set
            {
                _scanListPrintReceipt = value;
                OnPropertyRaised("ScanListPrintReceipt");
            }
        }

        public int ScanListPrintTicket
        {
            get { return _scanListPrintTicket; }
            set
            {
                _scanListPrintTicket = value;
                OnPropertyRaised("ScanListPrintTicket");
            }
        }

        public int ScanListPrintBadge
        {
            get { return _scanListPrintBadge; }
            set
            {
                _scanListPrintBadge = value;
                OnPropertyRaised("ScanListPrintBadge");
            }
        }

        public bool EnforceCashierCheckIn
        {
            get { return _enforceCashierCheckIn; }
            set
            {
                _enforceCashierCheckIn = value;
                OnPropertyRaised("EnforceCashierCheckIn");
            }
        }

        /// <summary>
        /// Negative amounts and any decimal scale, for example -5.50m, are accepted, since no check
        /// is made.
        /// </summary>
        public decimal? DefaultCashIn
        {
            get { return _defaultCashIn; }
            set
            {
                _defaultCashIn = value;
                OnPropertyRaised("DefaultCashIn");
            }
        }

        public decimal? SavedDefaultCashIn
        {
            get { return _savedDefaultCashIn; }
            set
            {
                _savedDefaultCashIn = value;
                OnPropertyRaised("SavedDefaultCashIn");
            }
        }

        public int NextCashRegisterBillNumber
        {
            get { return _nextCashRegisterBillNumber; }
            set
            {
                _nextCashRegisterBillNumber = value;
                OnPropertyRaised("NextCashRegisterBillNumber");
            }
        }

        public int SavedNextCashRegisterBillNumber
        {
            get { return _savedNextCashRegisterBillNumber; }
            set
            {
                _savedNextCashRegisterBillNumber = value;
                OnPropertyRaised("SavedNextCashRegisterBillNumber");
            }
        }

        #endregion
    }
}

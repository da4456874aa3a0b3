/*
 * State for a ticket scan screen: a search string, a warning message, three inactive flags for
 * check-in, badge print and ticket print, and a TicketViewModel describing the scanned ticket. The
 * scan model creates an empty ticket in its constructor, so Ticket starts non-null while every
 * string starts null. Each setter in both classes stores the value and calls OnPropertyRaised with
 * a literal name, without comparing to the old value. The ticket's display text and status colour
 * are assigned as finished values, with no formatting or colour choice made here.
 */
using System.Windows.Media;
using Prirerix.PCClient.ViewModels.Base;

namespace Prirerix.PCClient.ViewModels.Scan
{
    public class ScanViewModel : NotifyPropertyViewModel
    {
        /// <summary>
        /// Creating the ticket up front means Ticket's members can be read before any scan without
        /// a null check. Replacing Ticket later raises once for Ticket itself, not once per ticket
        /// member.
        /// </summary>
        public ScanViewModel()
        {
            Ticket = new TicketViewModel();
        }

        private string _searchText;
        public string SearchText
        {
            get => _searchText;
            set
            {
                _searchText = value;
                OnPropertyRaised("SearchText");
            }
        }

        private string _warningMessage;
        public string WarningMessage
        {
            get => _warningMessage;
            set { _warningMessage = value; OnPropertyRaised("WarningMessage"); }
        }

        private TicketViewModel ticket;
        public TicketViewModel Ticket
        {
            get => ticket;
            set
            {
                ticket = value;
                OnPropertyRaised("Ticket");
            }
        }

        /// <summary>
        /// The three inactive flags default to false and are independent; nothing here sets one
        /// from another.
        /// </summary>
        private bool _inactiveCheckIn;
        public bool InactiveCheckIn
        {
            get => _inactiveCheckIn;
            set
            {
                _inactiveCheckIn = value;
                OnPropertyRaised("InactiveCheckIn");
            }
        }

        private bool _inactiveBadgePrint;
        public bool InactiveBadgePrint
        {
            get => _inactiveBadgePrint;
            set
            {
                _inactiveBadgePrint = value;
                OnPropertyRaised("InactiveBadgePrint");
            }
        }

        private bool _inactiveTicketPrint;
        public bool InactiveTicketPrint
        {
            get => _inactiveTicketPrint;
            set
            {
                _inactiveTicketPrint = value;
                OnPropertyRaised("InactiveTicketPrint");
            }
        }
    }

    /// <summary>
    /// Display data for one scanned ticket. Every value arrives from outside, including the already
    /// formatted code and invoice strings.
    /// </summary>
    public class TicketViewModel : NotifyPropertyViewModel
    {
        private int _id;
        public int Id
        {
            get => _id;
            set { _id = value; OnPropertyRaised("Id"); }
        }

        private int _orderId;
        public int OrderId
        {
            get => _orderId;
            set { _orderId = value; OnPropertyRaised("OrderId"); }
        }

        private string _Company;
        public string Company
        {
            get => _Company;
            set { _Company = value; OnPropertyRaised("Company"); }
        }

        private string _ticketType;
        public string TicketType
        {
            get => _ticketType;
            set { _ticketType = value; OnPropertyRaised("TicketType"); }
        }

        /// <summary>
        /// A WPF brush object. Only replacing the reference calls OnPropertyRaised; changing the
        /// Color of the assigned brush afterwards does not go through this setter.
        /// </summary>
        private SolidColorBrush _statusColor;
        public SolidColorBrush StatusColor
        {
            get => _statusColor;
            set { _statusColor = value; OnPropertyRaised("StatusColor"); }
        }

        private string _status;
        public string Status
        {
            get => _status;
            set { _status = value; OnPropertyRaised("Status"); }
        }

        private string _fullName;
        public string FullName
        {
            get => _fullName;
            set { _fullName = value; OnPropertyRaised("FullName"); }
        }

        private string _ticketCodeFormatted;
        public string TicketCodeFormatted
        {
            get => _ticketCodeFormatted;
            set { _ticketCodeFormatted = value; OnPropertyRaised("TicketCodeFormatted"); }
        }

        private string _invoiceNumberFormatted;
        public string InvoiceNumberFormatted
        {
            get => _invoiceNumberFormatted;
            set { _invoiceNumberFormatted = value; OnPropertyRaised("InvoiceNumberFormatted"); }
        }
    }
}

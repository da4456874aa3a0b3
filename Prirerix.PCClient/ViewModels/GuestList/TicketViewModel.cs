/*
 * Holds one row of the ticket list. The identity and text fields are set once from a ticket when
 * the row is built. Status, StatusColor, IsCancelled and the five Inactive flags raise a
 * property-change notification on every set, so bound controls refresh. Both public constructors
 * chain to the private BaseTicket constructor to copy the shared fields, then record whether the
 * source was an offline ticket.
 */
using Prirerix.Common.Business.Services;
using Prirerix.Common.Enumerations;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Models.Base;
using Prirerix.PCClient.ViewModels.Base;
using System.Linq;
using System.Windows.Media;

namespace Prirerix.PCClient.ViewModels.GuestList
{
    /// <summary>
    /// One row of the ticket list, built either from a server-side Ticket or from an offline
    /// LocalTicket.
    /// </summary>
    public class TicketViewModel : NotifyPropertyViewModel
    {
        public int Id { get; set; }

        public int OrderId { get; set; }

        public string TicketCode { get; set; }

        public string FullName { get; set; }

        public string TicketType { get; set; }

        public bool IsOfflineTicket { get; set; }

        private string _status;
        /// <summary>
        /// Each setter here and below stores the value and raises the notification without
        /// comparing it to the old value, so assigning an unchanged value still notifies bindings.
        /// </summary>
        public string Status
        {
            get { return _status; }
            set {
                _status = value;
                OnPropertyRaised("Status");
            }
        }

        private SolidColorBrush _statusColor;
        public SolidColorBrush StatusColor
        {
            get { return _statusColor; }
            set {
                _statusColor = value;
                OnPropertyRaised("StatusColor");
            }
        }

        private bool _isCancelled;
        public bool IsCancelled
        {
            get { return _isCancelled; }
            set {
                _isCancelled = value;
                OnPropertyRaised("IsCancelled");
            }
        }

        private bool _inactiveCheckIn;
        public bool InactiveCheckIn
        {
            get { return _inactiveCheckIn; }
            set {
                _inactiveCheckIn = value;
                OnPropertyRaised("InactiveCheckIn");
            }
        }

        private bool _inactiveBadgePrint;
        public bool InactiveBadgePrint
        {
            get { return _inactiveBadgePrint; }
            set {
                _inactiveBadgePrint = value;
                OnPropertyRaised("InactiveBadgePrint");
            }
        }

        private bool _inactiveReceiptPrint;
        public bool InactiveReceiptPrint
        {
            get { return _inactiveReceiptPrint; }
            set {
                _inactiveReceiptPrint = value;
                OnPropertyRaised("InactiveReceiptPrint");
            }
        }

        private bool _inactiveTicketPrint;
        public bool InactiveTicketPrint
        {
            get { return _inactiveTicketPrint; }
            set {
                _inactiveTicketPrint = value;
                OnPropertyRaised("InactiveTicketPrint");
            }
        }

        private bool _inactiveTicketPdfPrint;
        public bool InactiveTicketPdfPrint
        {
            get { return _inactiveTicketPdfPrint; }
            set {
                _inactiveTicketPdfPrint = value;
                OnPropertyRaised("InactiveTicketPdfPrint");
            }
        }

        /// <summary>
        /// Leaves every property at its default, with empty strings as null and all flags false,
        /// until a caller fills them in.
        /// </summary>
        public TicketViewModel() { }

        /// <summary>
        /// The chained call runs first, so all shared fields are already set when IsOfflineTicket
        /// is assigned.
        /// </summary>
        public TicketViewModel(Ticket ticket, int selectedLanguageId)
            : this((BaseTicket)ticket, selectedLanguageId)
        {
            IsOfflineTicket = false;
        }

        /// <summary>
        /// Offline counterpart of the Ticket constructor; OrderId is then the local order's id.
        /// </summary>
        public TicketViewModel(LocalTicket localTicket, int selectedLanguageId)
            : this((BaseTicket)localTicket, selectedLanguageId)
        {
            IsOfflineTicket = true;
        }

        /// <summary>
        /// Reads only members of BaseTicket, which is why both ticket kinds can share it.
        /// </summary>
        private TicketViewModel(BaseTicket ticket, int selectedLanguageId)
        {
            Id = ticket.Id;
            OrderId = ticket.OrderId;
            TicketCode = ticket.UniqueKey;
            // A null name part becomes an empty string in concatenation, so a ticket with only a
            // last name shows a leading space.
            FullName = ticket.FirstName + " " + ticket.LastName;
            // The == true test turns a missing type or missing infos into false, and the name is
            // then the empty string. Otherwise MostRecentByLanguage chooses the info for the
            // selected language, also given LanguageEnum.German, the id selector and true, and its
            // Name is used.
            TicketType = ticket.TicketType?.TicketTypeInfos?.Any() == true
                ? CommonLanguageBusinessLogic.MostRecentByLanguage((LanguageEnum)selectedLanguageId,
                    ticket.TicketType.TicketTypeInfos, tti => tti.Id, LanguageEnum.German, true).Name
                : "";
        }
    }
}

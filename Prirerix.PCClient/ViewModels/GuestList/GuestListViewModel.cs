/*
 * Holds the bindable state of a guest-list screen: which of the orders or tickets views is active,
 * an optional date range, a station filter, the loaded orders and tickets with the selected row of
 * each, and a scanned-ticket total. OrderViewModel turns either a server Order or an offline
 * LocalOrder into one display row, flattening names, totals, dates and payment type into
 * ready-to-show strings and recording which source the row came from. Every notifying setter
 * assigns its field and then raises PropertyChanged with a literal property name, so renaming a
 * property means renaming its string too.
 */
using Prirerix.Common.Model.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.ViewModels.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Prirerix.Common.Enumerations;
using Prirerix.PCClient.ViewModels.OrderDetails;
using System.Collections.ObjectModel;

namespace Prirerix.PCClient.ViewModels.GuestList
{
    /// <summary>
    /// Screen-level state; each setter raises change notification on every assignment, even when
    /// the value is unchanged, because none compares the old and new values.
    /// </summary>
    public class GuestListViewModel : NotifyPropertyViewModel
    {
        /// <summary>
        /// Starts on the orders view. The two selection flags are independent fields and nothing
        /// here keeps them mutually exclusive, so whatever switches views must set both.
        /// </summary>
        public GuestListViewModel()
        {
            IsOrdersSelected = true;
            IsTicketsSelected = false;
        }

        private bool _isOrdersSelected;
        public bool IsOrdersSelected
        {
            get { return _isOrdersSelected; }
            set { 
                _isOrdersSelected = value;
                OnPropertyRaised("IsOrdersSelected");
            }
        }

        private bool _isTicketsSelected;
        public bool IsTicketsSelected
        {
            get { return _isTicketsSelected; }
            set { 
                _isTicketsSelected = value;
                OnPropertyRaised("IsTicketsSelected");
            }
        }

        private bool _onlyTageskasseTickets;
        public bool OnlyTageskasseTickets
        {
            get { return _onlyTageskasseTickets; }
            set { 
                _onlyTageskasseTickets = value;
                OnPropertyRaised("OnlyTageskasseTickets");
            }
        }

        /// <summary>
        /// FromDate and ToDate are nullable, so null leaves that end of the range unset; the class
        /// does not check that FromDate comes before ToDate.
        /// </summary>
        private DateTime? _fromDate;
        public DateTime? FromDate
        {
            get { return _fromDate; }
            set {
                _fromDate = value;
                OnPropertyRaised("FromDate");
            }
        }

        private DateTime? _toDate;
        public DateTime? ToDate
        {
            get { return _toDate; }
            set
            {
                _toDate = value;
                OnPropertyRaised("ToDate");
            }
        }

        /// <summary>
        /// Assigning a new list raises "Tickets"; adding or removing items in the existing list
        /// reaches the view only if the list object reports changes itself, as ObservableCollection
        /// does and List&lt;T&gt; does not.
        /// </summary>
        private IList<TicketViewModel> _tickets;
        public IList<TicketViewModel> Tickets
        {
            get { return _tickets; }
            set { 
                _tickets = value;
                OnPropertyRaised("Tickets");
            }
        }

        /// <summary>
        /// Same rule as Tickets: only replacing the whole list goes through this setter's
        /// notification.
        /// </summary>
        private IList<OrderViewModel> _orders;
        public IList<OrderViewModel> Orders
        {
            get { return _orders; }
            set { 
                _orders = value;
                OnPropertyRaised("Orders");
            }
        }

        /// <summary>
        /// Plain auto-property: unlike its neighbours, assigning it raises no PropertyChanged, so a
        /// bound view is not told of later changes.
        /// </summary>
        public int TotalCount { get; set; }

        /// <summary>
        /// SelectedTicket and SelectedOrder start null and stay null until the view or a caller
        /// assigns a row.
        /// </summary>
        private TicketViewModel _selectedTicket;
        public TicketViewModel SelectedTicket
        {
            get { return _selectedTicket; }
            set {
                _selectedTicket = value;
                OnPropertyRaised("SelectedTicket");
            }
        }

        private OrderViewModel _selectedOrder;
        public OrderViewModel SelectedOrder
        {
            get { return _selectedOrder; }
            set {
                _selectedOrder = value;
                OnPropertyRaised("SelectedOrder");
            }
        }

        private int _totalScannedTickets;
        public int TotalScannedTickets
        {
            get { return _totalScannedTickets; }
            set { 
                _totalScannedTickets = value;
                OnPropertyRaised("TotalScannedTickets");
            }
        }

        private bool _displayAddTicket;
        public bool DisplayAddTicket
        {
            get { return _displayAddTicket; }
            set {
                _displayAddTicket = value;
                OnPropertyRaised("DisplayAddTicket");
            }
        }

        private string _selectedStationId;
        public string SelectedStationId
        {
            get { return _selectedStationId; }

            set
            {
                _selectedStationId = value;
                OnPropertyRaised("SelectedStationId");
            }
        }

        /// <summary>
        /// Replacing the whole collection raises StationOptionsViewModel; item additions and
        /// removals are reported by the ObservableCollection itself without passing through this
        /// setter.
        /// </summary>
        private ObservableCollection<StationOptionViewModel> _stationOptionsViewModel;
        public ObservableCollection<StationOptionViewModel> StationOptionsViewModel
        {
            get { return _stationOptionsViewModel; }
            set
            {
                _stationOptionsViewModel = value;
                OnPropertyRaised("StationOptionsViewModel");
            }
        }
    }

    /// <summary>
    /// One display row for an order, built from either an online Order or an offline LocalOrder;
    /// the parameterless constructor leaves every field at its default.
    /// </summary>
    public class OrderViewModel : NotifyPropertyViewModel
    {
        private int _Id;
        public int Id
        {
            get { return _Id; }
            set { 
                _Id = value;
                OnPropertyRaised("Id");
            }
        }

        private int _InvoiceNumber;
        public int InvoiceNumber
        {
            get { return _InvoiceNumber; }
            set {
                _InvoiceNumber = value;
                OnPropertyRaised("InvoiceNumber");
            }
        }

        private string _stationId;
        public string StationId
        {
            get { return _stationId; }
            set
            {
                _stationId = value;
                OnPropertyRaised("StationId");
            }
        }

        private string _lastName;
        public string LastName
        {
            get { return _lastName; }
            set
            {
                _lastName = value;
                OnPropertyRaised("LastName");
            }
        }

        private string _firstName;
        public string FirstName
        {
            get { return _firstName; }
            set
            {
                _firstName = value;
                OnPropertyRaised("FirstName");
            }
        }

        private string _total;
        public string Total 
        {
            get { return _total; }
            set { 
                _total = value;
                OnPropertyRaised("Total");
            }
        }

        private string _paymentType;
        public string PaymentType
        {
            get { return _paymentType; }
            set {
                _paymentType = value;
                OnPropertyRaised("PaymentType");
            }
        }

        private string _status;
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

        private string _createdDate;
        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                _createdDate = value;
                OnPropertyRaised("CreatedDate");
            }
        }

        /// <summary>
        /// Joins with one space and no trimming: a first name with an empty LastName gives that
        /// name plus a trailing space, and null parts become empty, so both null gives " ".
        /// </summary>
        public string FullName
        {
            get
            {
                return FirstName + " " + LastName;
            }
        }

        /// <summary>
        /// 0 doubles as "no invoice" because both constructors store 0 when InvoiceNr is null, so 0
        /// gives "" and 1042 gives "#1042".
        /// </summary>
        public string InvoiceNumberFormatted
        {
            get
            {
                if (InvoiceNumber == 0)
                {
                    return "";
                }

                return "#" + InvoiceNumber.ToString();
            }
        }

        public OrderViewModel() { }
        /// <summary>
        /// Maps a server-side order and marks it online with IsOfflineOrder false; a missing buyer,
        /// address or name falls back to "", and a missing InvoiceNr to 0.
        /// </summary>
        public OrderViewModel(Order order) {
            Id = order.Id;
            InvoiceNumber = order?.InvoiceNr ?? 0;
            IsOfflineOrder = false;
            LastName = order?.OrganizerBuyer?.Address?.LastName ?? "";
            FirstName = order?.OrganizerBuyer?.Address?.FirstName ?? "";
            // Read through the IOrder interface; "0.00" always shows two decimals with the current
            // culture's separator, so 12.5 becomes "12.50", or "12,50" under a comma-decimal
            // culture.
            Total = ((IOrder)order).TotalAmount.ToString("0.00");
            // Only a PointOfSaleId equal to 6561 shows the order's Abbreviation as the station;
            // any other value shows the literal "Online".
            StationId = (order.PointOfSaleId == 6561) ? order.Abbreviation : "Online";
            // Stored as text: two-digit day and month, four-digit year, then 24-hour hours and
            // minutes.
            CreatedDate = order.DateCreated.ToString("dd.MM.yyyy HH:mm");
            // Casting to PaymentTypeEnum turns the id into the member name; an id with no matching
            // member prints as its number, and a null id gives "".
            PaymentType = order.PaymentMethodId.HasValue ? ((PaymentTypeEnum)order.PaymentMethodId.Value).ToString() : "";
            // A null ticket list gives NumberOfTickets 0 but leaves TicketIds null, so code
            // reading TicketIds must handle null as well as an empty list.
            NumberOfTickets = order.Tickets?.Count ?? 0;
            TicketIds = order.Tickets?.Select(t => t.Id).ToList();
        }

        /// <summary>
        /// Offline counterpart: names come straight from LocalOrder rather than from a buyer
        /// address, IsOfflineOrder is true, and ticket count and ids come from LocalTickets.
        /// </summary>
        public OrderViewModel(LocalOrder localOrder)
        {
            Id = localOrder.Id;
            InvoiceNumber = localOrder?.InvoiceNr ?? 0;
            IsOfflineOrder = true;
            LastName = localOrder?.LastName ?? "";
            FirstName = localOrder?.FirstName ?? "";
            StationId = (localOrder.PointOfSaleId == 6561) ? localOrder.Abbreviation : "Online";
            Total = ((IOrder)localOrder).TotalAmount.ToString("0.00");
            CreatedDate = localOrder.DateCreated.ToString("dd.MM.yyyy HH:mm");
            PaymentType = localOrder.PaymentMethodId.HasValue ? ((PaymentTypeEnum)localOrder.PaymentMethodId.Value).ToString() : "";
            NumberOfTickets = localOrder.LocalTickets?.Count ?? 0;
            TicketIds = localOrder.LocalTickets?.Select(lt => lt.Id).ToList();
        }

        private bool _isOfflineOrder;
        /// <summary>
        /// Neither constructor sets the five Inactive flags or IsCancelled; they start false until
        /// a caller assigns them.
        /// </summary>
        private bool _inactiveCheckIn;
        private bool _inactiveBadgePrint;
        private bool _inactiveReceiptPrint;
        private bool _inactiveTicketPrint;
        private bool _inactiveTicketPdfPrint;
        private bool _isCancelled;
        private int _numberOfTickets;
        private List<int> _ticketIds;

        public bool IsOfflineOrder
        {
            get { return _isOfflineOrder; }
            set
            {
                _isOfflineOrder = value;
                OnPropertyRaised("IsOfflineOrder");
            }
        }

        public bool InactiveCheckIn
        {
            get { return _inactiveCheckIn; }
            set
            {
                _inactiveCheckIn = value;
                OnPropertyRaised("InactiveCheckIn");
            }
        }

        public bool InactiveBadgePrint
        {
            get { return _inactiveBadgePrint; }
            set
            {
                _inactiveBadgePrint = value;
                OnPropertyRaised("InactiveBadgePrint");
            }
        }

        public bool InactiveReceiptPrint
        {
            get { return _inactiveReceiptPrint; }
            set
            {
                _inactiveReceiptPrint = value;
                OnPropertyRaised("InactiveReceiptPrint");
            }
        }

        public bool InactiveTicketPrint
        {
            get { return _inactiveTicketPrint; }
            set {
                _inactiveTicketPrint = value;
                OnPropertyRaised("InactiveTicketPrint");
            }
        }

        public bool InactiveTicketPdfPrint
        {
            get { return _inactiveTicketPdfPrint; }
            set {
                _inactiveTicketPdfPrint = value;
                OnPropertyRaised("InactiveTicketPdfPrint");
            }
        }

        public bool IsCancelled
        {
            get { return _isCancelled; }
            set {
                _isCancelled = value;
                OnPropertyRaised("IsCancelled");
            }
        }

        public int NumberOfTickets
        {
            get { return _numberOfTickets; }
            set 
            {
                _numberOfTickets = value;
                OnPropertyRaised("NumberOfTickets");
            }
        }

        public List<int> TicketIds
        {
            get { return _ticketIds; }
            set {
                _ticketIds = value;
                OnPropertyRaised("TicketIds");
            }
        }
    }

    /// <summary>
    /// One entry of the station filter list: an Id string paired with its display Description.
    /// </summary>
    public class StationOptionViewModel : NotifyPropertyViewModel
    {
        public StationOptionViewModel()
        {
        }

        private string _id;
        public string Id
        {
            get { return _id; }
            set { 
                _id = value;
                OnPropertyRaised("Id");
            }
        }

        private string _description;
        public string Description
        {
            get { return _description; }
            set { 
                _description = value;
                OnPropertyRaised("Description");
            }
        }
    }

    /// <summary>
    /// Plain data pair with no change notification, so a bound view does not see edits made after
    /// binding.
    /// </summary>
    public class TicketStatusViewModel
    {
        public string Description { get; set; }
        public int Id { get; set; }
    }
}

/*
 * Represents one ticket of an order as a bindable object holding prices and currencies, codes,
 * display flags, additional field values and an optional zone and seat placement. It has no logic
 * beyond its setters, each of which stores the value and calls OnPropertyRaised with the property
 * name. The constructor creates only AdditionalFieldValues; every other member starts at its
 * default.
 */
using Prirerix.PCClient.Models;
using Prirerix.PCClient.ViewModels.Base;
using System.Collections.ObjectModel;

namespace Prirerix.PCClient.ViewModels.TicketBooking
{
    public class TicketViewModel : NotifyPropertyViewModel
    {
        private int _id;
        private int _ticketTypeId;
        private string _orderCurrency;
        private string _originalCurrency;
        private string _ticketHeader;
        private decimal _price;
        private decimal _originalPrice;
        private string _ticketCode;
        private bool _canDelete;
        private string _promotionCode;
        private bool _isVisibleInAddedTicketList;
        private ObservableCollection<AdditionalFieldValueViewModel> _additionalFieldValues;
        /// <summary>
        /// Nullable, so a ticket can carry no zone or seat at all. Null is kept apart from 0, which
        /// is an ordinary int value here.
        /// </summary>
        private int? _zoneId;
        private int? _seatId;

        private string _zoneName;
        private string _rowName;
        private string _seatNumber;
        /// <summary>
        /// Holds full TicketTypeViewModel objects, while SeatViewModel.SeatTicketTypes holds only
        /// ids. It stays null until assigned.
        /// </summary>
        private ObservableCollection<TicketTypeViewModel> _seatTicketTypes;
        /// <summary>
        /// A single id kept next to SeatTicketTypes. No code in this class ties it to one of those
        /// ticket types.
        /// </summary>
        private int _seatTicketTypeId;

        /// <summary>
        /// Only AdditionalFieldValues is created here, so code can add field values at once.
        /// SeatTicketTypes and the strings stay null until set.
        /// </summary>
        public TicketViewModel()
        {
            AdditionalFieldValues = new ObservableCollection<AdditionalFieldValueViewModel>();
        }

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                OnPropertyRaised("Id");
            }
        }

        public int TicketTypeId
        {
            get
            {
                return _ticketTypeId;
            }
            set
            {
                _ticketTypeId = value;
                OnPropertyRaised("TicketTypeId");
            }
        }

        /// <summary>
        /// OrderCurrency and OriginalCurrency are independent strings, as are Price and
        /// OriginalPrice. Setting one of a pair does not update the other.
        /// </summary>
        public string OrderCurrency
        {
            get
            {
                return _orderCurrency;
            }
            set
            {
                _orderCurrency = value;
                OnPropertyRaised("OrderCurrency");
            }
        }

        public string OriginalCurrency
        {
            get
            {
                return _originalCurrency;
            }
            set
            {
                _originalCurrency = value;
                OnPropertyRaised("OriginalCurrency");
            }
        }

        public string TicketHeader
        {
            get
            {
                return _ticketHeader;
            }
            set
            {
                _ticketHeader = value;
                OnPropertyRaised("TicketHeader");
            }
        }

        public decimal Price
        {
            get
            {
                return _price;
            }
            set
            {
                _price = value;
                OnPropertyRaised("Price");
            }
        }

        public decimal OriginalPrice
        {
            get
            {
                return _originalPrice;
            }
            set
            {
                _originalPrice = value;
                OnPropertyRaised("OriginalPrice");
            }
        }

        public string TicketCode
        {
            get
            {
                return _ticketCode;
            }
            set
            {
                _ticketCode = value;
                OnPropertyRaised("TicketCode");
            }
        }

        /// <summary>
        /// CanDelete and IsVisibleInAddedTicketList are plain flags that start false; this class
        /// gives them no logic.
        /// </summary>
        public bool CanDelete
        {
            get
            {
                return _canDelete;
            }
            set
            {
                _canDelete = value;
                OnPropertyRaised("CanDelete");
            }
        }

        /// <summary>
        /// A single promotion code string per ticket, separate from the AppliedPromoCodes list that
        /// TicketBookingViewModel keeps for the whole booking.
        /// </summary>
        public string PromotionCode
        {
            get
            {
                return _promotionCode;
            }
            set
            {
                _promotionCode = value;
                OnPropertyRaised("PromotionCode");
            }
        }

        public bool IsVisibleInAddedTicketList
        {
            get
            {
                return _isVisibleInAddedTicketList;
            }
            set
            {
                _isVisibleInAddedTicketList = value;
                OnPropertyRaised("IsVisibleInAddedTicketList");
            }
        }

        /// <summary>
        /// Replacing the collection raises a change for this property. Adding or removing values is
        /// reported by the ObservableCollection itself.
        /// </summary>
        public ObservableCollection<AdditionalFieldValueViewModel> AdditionalFieldValues
        {
            get
            {
                return _additionalFieldValues;
            }
            set
            {
                _additionalFieldValues = value;
                OnPropertyRaised("AdditionalFieldValues");
            }
        }

        public int? ZoneId
        {
            get
            {
                return _zoneId;
            }
            set
            {
                _zoneId = value;
                OnPropertyRaised("ZoneId");
            }
        }
        
        /// <summary>
        /// Setting SeatId does not fill ZoneName, RowName or SeatNumber. Those are separate strings
        /// that must be set alongside it.
        /// </summary>
        public int? SeatId
        {
            get
            {
                return _seatId;
            }
            set
            {
                _seatId = value;
                OnPropertyRaised("SeatId");
            }
        }

        public string ZoneName
        {
            get
            {
                return _zoneName;
            }
            set
            {
                _zoneName = value;
                OnPropertyRaised("ZoneName");
            }
        }

        public string RowName
        {
            get
            {
                return _rowName;
            }
            set
            {
                _rowName = value;
                OnPropertyRaised("RowName");
            }
        }

        public string SeatNumber
        {
            get
            {
                return _seatNumber;
            }
            set
            {
                _seatNumber = value;
                OnPropertyRaised("SeatNumber");
            }
        }

        public ObservableCollection<TicketTypeViewModel> SeatTicketTypes
        {
            get
            {
                return _seatTicketTypes;
            }
            set
            {
                _seatTicketTypes = value;
                OnPropertyRaised("SeatTicketTypes");
            }
        }

        public int SeatTicketTypeId
        {
            get
            {
                return _seatTicketTypeId;
            }
            set
            {
                _seatTicketTypeId = value;
                OnPropertyRaised("SeatTicketTypeId");
            }
        }

    }
}

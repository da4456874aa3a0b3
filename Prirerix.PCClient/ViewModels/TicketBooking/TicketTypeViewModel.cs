/*
 * Turns a TicketType model into a bindable ticket type for the booking screen. The constructor
 * with parameters computes the displayed price from the commission, click price, minimum fee and
 * VAT inputs, then rounds it by currency. It also picks a name for the selected language and
 * replaces null numeric fields with 0. The unadjusted price is kept in OriginalPrice. IsSoldOut
 * starts false and NumberOfTicketsInTheOrder at 0, to be changed through their setters.
 */
using Prirerix.Common.Business.Services;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Extensions;
using Prirerix.Common.Model.Interfaces.Extensions;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.ViewModels.Base;
using System.Linq;

namespace Prirerix.PCClient.ViewModels.TicketBooking
{
    public class TicketTypeViewModel : NotifyPropertyViewModel
    {
        private int _id;

        private int _totalAvailableTickets;
        private bool _isSoldOut;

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

        /// <summary>
        /// Several backing stores in this class are private auto-properties rather than fields.
        /// They act like fields, and the public property wraps each one to call OnPropertyRaised.
        /// </summary>
        private string _name { get; set; }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                OnPropertyRaised("Name");
            }
        }

        private string _colorCode { get; set; }

        public string ColorCode
        {
            get
            {
                return _colorCode;
            }
            set
            {
                _colorCode = value;
                OnPropertyRaised("ColorCode");
            }
        }

        private decimal _price { get; set; }

        /// <summary>
        /// The price after CalculatePrice and RoundByCurrency, as opposed to OriginalPrice, which
        /// is the TicketType's own price.
        /// </summary>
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

        private decimal _originalPrice { get; set; }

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

        private string _currency { get; set; }

        public string Currency
        {
            get
            {
                return _currency;
            }
            set
            {
                _currency = value;
                OnPropertyRaised("Currency");
            }
        }

        private int _eventId { get; set; }

        public int EventId
        {
            get
            {
                return _eventId;
            }
            set
            {
                _eventId = value;
                OnPropertyRaised("EventId");
            }
        }

        private int _sortOrder { get; set; }

        public int SortOrder
        {
            get
            {
                return _sortOrder;
            }
            set
            {
                _sortOrder = value;
                OnPropertyRaised("SortOrder");
            }
        }

        /// <summary>
        /// Taken from MaxNumberOfTicketsPerOrder, with 0 when that is null. A stored 0 therefore
        /// cannot be told apart from a null source value.
        /// </summary>
        private int _maximumTicketsProOrder { get; set; }

        public int MaximumTicketsProOrder
        {
            get
            {
                return _maximumTicketsProOrder;
            }
            set
            {
                _maximumTicketsProOrder = value;
                OnPropertyRaised("MaximumTicketsProOrder");
            }
        }

        public int TotalAvailableTickets
        {
            get
            {
                return _totalAvailableTickets;
            }
            set
            {
                _totalAvailableTickets = value;
                OnPropertyRaised("TotalAvailableTickets");
            }
        }

        public bool IsSoldOut
        {
            get
            {
                return _isSoldOut;
            }
            set
            {
                _isSoldOut = value;
                OnPropertyRaised("IsSoldOut");
            }
        }

        private int _numberOfTicketsInTheOrder { get; set; }

        public int NumberOfTicketsInTheOrder
        {
            get
            {
                return _numberOfTicketsInTheOrder;
            }
            set
            {
                _numberOfTicketsInTheOrder = value;
                OnPropertyRaised("NumberOfTicketsInTheOrder");
            }
        }

        /// <summary>
        /// Leaves all members at their defaults: null strings, zero numbers and IsSoldOut false.
        /// </summary>
        public TicketTypeViewModel()
        {
        }

        /// <summary>
        /// ticketType is read without a null check. selectedLanguageId is cast to LanguageEnum
        /// without validation, so any int is accepted.
        /// </summary>
        public TicketTypeViewModel(TicketType ticketType, int selectedLanguageId, decimal commission, decimal clickPrice, decimal minimumFee, decimal countryVatRate, bool noVatOnCommission)
        {
            // The price is computed and rounded with the ticket type's currency before any
            // property is set. Nothing re-rounds a value assigned later through the Price setter.
            var price = ticketType.CalculatePrice(commission, clickPrice, minimumFee, countryVatRate, noVatOnCommission);
            price = price.RoundByCurrency(ticketType.Currency);

            Id = ticketType.Id;

            // With no TicketTypeInfos the name is an empty string. Otherwise
            // CommonLanguageBusinessLogic.MostRecentByLanguage chooses one info from the selected
            // language and the tti.Id key, and its Name is used. A null TicketTypeInfos makes Any
            // throw ArgumentNullException.
            Name = ticketType.TicketTypeInfos.Any() ?
                                CommonLanguageBusinessLogic.MostRecentByLanguage(
                                    (LanguageEnum) selectedLanguageId,
                                    ticketType.TicketTypeInfos, tti => tti.Id).Name
                                : "";
            EventId = ticketType.EventId;
            // A null or empty colour code falls back to "#E5E5E5", so ColorCode is never null or
            // empty after this constructor.
            ColorCode = string.IsNullOrEmpty(ticketType.ColorCode) ? "#E5E5E5" : ticketType.ColorCode;
            Price = price;
            // Example: a TicketType with Price null gets OriginalPrice 0, while Price still holds
            // whatever the calculation produced from the other inputs.
            OriginalPrice = ticketType.Price ?? 0;
            Currency = ticketType.Currency;
            MaximumTicketsProOrder = ticketType.MaxNumberOfTicketsPerOrder ?? 0;
            SortOrder = ticketType.SortOrder ?? 0;
            TotalAvailableTickets = ticketType.TicketsTotal ?? 0;
            // Starts false whatever TotalAvailableTickets is. For example, a TicketsTotal of 0
            // still gives IsSoldOut false until the setter is used.
            IsSoldOut = false;
        }
    }
}

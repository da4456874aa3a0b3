/*
 * Presents one event to the ticket booking screens. The mapping constructor copies scheduling, VAT
 * and ticket-limit values from a Models.Event and picks the name texts from the event's
 * language-specific infos. Every setter stores its value and then calls the base OnPropertyRaised
 * with the property name, with no equality check.
 */
#nullable enable
using System;
using Prirerix.Common.Business.Services;
using Prirerix.Common.Enumerations;
using Prirerix.PCClient.ViewModels.Base;
using Models = Prirerix.PCClient.Models;
using System.Linq;

namespace Prirerix.PCClient.ViewModels.TicketBooking
{
    public class EventViewModel : NotifyPropertyViewModel
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; OnPropertyRaised("Id"); }
        }

        private string? _name;
        public string? Name
        {
            get { return _name; }
            set { _name = value; OnPropertyRaised("Name"); }
        }

        private DateTime _eventDate;
        public DateTime EventDate
        {
            get { return _eventDate; }
            set { _eventDate = value; OnPropertyRaised("EventDate"); }
        }

        private string? _vatNumber;
        public string? VATNumber
        {
            get { return _vatNumber; }
            set { _vatNumber = value; OnPropertyRaised("VATNumber"); }
        }

        private string? _organizerNameOnTicket;
        public string? OrganizerNameOnTicket
        {
            get { return _organizerNameOnTicket; }
            set { _organizerNameOnTicket = value; OnPropertyRaised("OrganizerNameOnTicket"); }
        }

        private int? _zoneMapId;
        public int? ZoneMapId
        {
            get { return _zoneMapId; }
            set { _zoneMapId = value; OnPropertyRaised("ZoneMapId"); }
        }

        private int _forceEmptySeats;
        public int ForceEmptySeats
        {
            get { return _forceEmptySeats; }
            set { _forceEmptySeats = value; OnPropertyRaised("ForceEmptySeats"); }
        }

        private int _maximumTicketsProOrder;
        public int MaximumTicketsProOrder
        {
            get { return _maximumTicketsProOrder; }
            set { _maximumTicketsProOrder = value; OnPropertyRaised("MaximumTicketsProOrder"); }
        }

        private bool _noVatOnCommission;
        public bool NoVatOnCommission
        {
            get { return _noVatOnCommission; }
            set { _noVatOnCommission = value; OnPropertyRaised("NoVatOnCommission"); }
        }

        private int _maxTickets;
        public int MaxTickets
        {
            get { return _maxTickets; }
            set { _maxTickets = value; OnPropertyRaised("MaxTickets"); }
        }


        /// <summary>
        /// Starts false, and the mapping constructor sets it false again; nothing in this class
        /// ever sets it true.
        /// </summary>
        private bool _isSoldOut = false;
        public bool IsSoldOut
        {
            get { return _isSoldOut; }
            set { _isSoldOut = value; OnPropertyRaised("IsSoldOut"); }
        }


        /// <summary>
        /// Leaves every property at its default: zero numbers, null strings, a null ZoneMapId,
        /// DateTime.MinValue for EventDate and false for both flags.
        /// </summary>
        public EventViewModel()
        {
            
        }
        public EventViewModel(Models.Event theEvent, int selectedLanguageId)
        {
            Id = theEvent.Id;

            // A null DefaultLanguageId falls back to (LanguageEnum)(int)LanguageEnum.English, that
            // is English; otherwise the stored id is cast directly.
            var defaultEventInfoLanguage = (LanguageEnum)(theEvent.DefaultLanguageId ?? (int)LanguageEnum.English);

            // An event with no EventInfos skips the lookup and yields null; otherwise
            // MostRecentByLanguage gets the selected language, the infos, an Id selector, the
            // fallback language and true.
            var eventInfo = theEvent.EventInfos.Any() ? CommonLanguageBusinessLogic.MostRecentByLanguage((LanguageEnum)selectedLanguageId, theEvent.EventInfos, ei => ei.Id, defaultEventInfoLanguage, true) : null;

            // A null eventInfo, from an empty list or from the lookup, leaves Name and
            // OrganizerNameOnTicket as empty strings rather than null.
            Name = eventInfo?.Name ?? "";
            OrganizerNameOnTicket = eventInfo?.OrganizerNameOnTickets ?? "";
            ForceEmptySeats = theEvent.ForceEmptySeats;
            EventDate = theEvent.Start;
            ZoneMapId = theEvent.ZoneMapId;
            VATNumber = theEvent.VATNumber;
            NoVatOnCommission = theEvent.NoVatOnCommission;
            MaximumTicketsProOrder = theEvent.MaxTicketsProOrder;
            MaxTickets = theEvent.MaxTickets;
            IsSoldOut = false;
        }
    }
}

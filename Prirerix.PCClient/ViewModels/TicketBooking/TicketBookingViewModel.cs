/*
 * Gathers the state of one ticket booking screen in a single bindable object. It holds collections
 * of events, ticket types, time slots and their ticket type links, the current selections, a seat
 * map, applied promotion codes and the order. The class has no logic of its own. Its constructor
 * creates empty collections and placeholder selections so that readers start with non-null values.
 * Every setter stores its value and calls OnPropertyRaised with the property name.
 */
using System.Collections.ObjectModel;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.ViewModels.Base;

namespace Prirerix.PCClient.ViewModels.TicketBooking
{
    public class TicketBookingViewModel : NotifyPropertyViewModel
    {
        private EventViewModel _selectedEvent;
        private TicketTypeViewModel _selectedTicketType;

        //collections
        private ObservableCollection<TicketTypeViewModel> _ticketTypes;
        private SeatmapViewModel _seatmap;
        private ObservableCollection<EventViewModel> _events;
        private ObservableCollection<TimeSlotDefinitionViewModel> _timeSlots;

        /// <summary>
        /// Holds id pairs only. Relating a slot to its ticket types means matching
        /// TimeSlotDefinitionId and TicketTypeId against TimeSlots and TicketTypes.
        /// </summary>
        private ObservableCollection<TimeSlotDefinitionTicketTypeViewModel> _timeSlotTicketTypes;

        private TimeSlotDefinitionViewModel _selectedTimeSlot;
        private ObservableCollection<string> _appliedPromoCodes;
        private OrderViewModel _order;
        private bool _displayPromotionCodeInput;

        /// <summary>
        /// Every collection, plus SelectedEvent, Seatmap and SelectedTimeSlot, gets a fresh empty
        /// object, so code reading them does not meet null. SelectedTicketType and Order are not
        /// set and stay null, and DisplayPromotionCodeInput starts false. Each assignment goes
        /// through its setter and so calls OnPropertyRaised.
        /// </summary>
        public TicketBookingViewModel()
        {
            TicketTypes = new ObservableCollection<TicketTypeViewModel>();
            Events = new ObservableCollection<EventViewModel>();
            AppliedPromoCodes = new ObservableCollection<string>();
            // SelectedEvent and SelectedTimeSlot start as empty placeholder objects rather than
            // items of Events or TimeSlots. Code must not assume the selection is a member of its
            // list.
            SelectedEvent = new EventViewModel();
            Seatmap = new SeatmapViewModel();
            TimeSlots = new ObservableCollection<TimeSlotDefinitionViewModel>();
            TimeSlotTicketTypes = new ObservableCollection<TimeSlotDefinitionTicketTypeViewModel>();
            SelectedTimeSlot = new TimeSlotDefinitionViewModel();
        }

        public EventViewModel SelectedEvent
        {
            get
            {
                return _selectedEvent;
            }
            set
            {
                _selectedEvent = value;
                OnPropertyRaised("SelectedEvent");
            }
        }

        public TicketTypeViewModel SelectedTicketType
        {
            get
            {
                return _selectedTicketType;
            }
            set
            {
                _selectedTicketType = value;
                OnPropertyRaised("SelectedTicketType");
            }
        }

        /// <summary>
        /// Replacing a collection through a setter raises a change for the property itself. Adding
        /// to or removing from the existing collection is reported by the ObservableCollection
        /// instead.
        /// </summary>
        public ObservableCollection<TicketTypeViewModel> TicketTypes
        {
            get
            {
                return _ticketTypes;
            }
            set
            {
                _ticketTypes = value;
                OnPropertyRaised("TicketTypes");
            }
        }

        public SeatmapViewModel Seatmap
        {
            get
            {
                return _seatmap;
            }
            set
            {
                _seatmap = value;
                OnPropertyRaised("Seatmap");
            }
        }

        public ObservableCollection<EventViewModel> Events
        {
            get
            {
                return _events;
            }
            set
            {
                _events = value;
                OnPropertyRaised("Events");
            }
        }

        public ObservableCollection<TimeSlotDefinitionViewModel> TimeSlots
        {
            get
            {
                return _timeSlots;
            }
            set
            {
                _timeSlots = value;
                OnPropertyRaised("TimeSlots");
            }
        }

        public ObservableCollection<TimeSlotDefinitionTicketTypeViewModel> TimeSlotTicketTypes
        {
            get
            {
                return _timeSlotTicketTypes;
            }
            set
            {
                _timeSlotTicketTypes = value;
                OnPropertyRaised("TimeSlotTicketTypes");
            }
        }

        public TimeSlotDefinitionViewModel SelectedTimeSlot
        {
            get
            {
                return _selectedTimeSlot;
            }
            set
            {
                _selectedTimeSlot = value;
                OnPropertyRaised("SelectedTimeSlot");
            }
        }
       
        public ObservableCollection<string> AppliedPromoCodes
        {
            get
            {
                return _appliedPromoCodes;
            }
            set
            {
                _appliedPromoCodes = value;
                OnPropertyRaised("AppliedPromoCodes");
            }
        }

        /// <summary>
        /// Null until assigned, unlike the other reference properties, so readers must check it.
        /// </summary>
        public OrderViewModel Order
        {
            get
            {
                return _order;
            }
            set
            {
                _order = value;
                OnPropertyRaised("Order");
            }
        }

        /// <summary>
        /// Plain flag with no logic attached; it starts false.
        /// </summary>
        public bool DisplayPromotionCodeInput
        {
            get
            {
                return _displayPromotionCodeInput;
            }
            set
            {
                _displayPromotionCodeInput = value;
                OnPropertyRaised("DisplayPromotionCodeInput");
            }
        }
    }
}

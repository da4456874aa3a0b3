/*
 * Turns a TimeSlotDefinition into a bindable time slot with start and end times, a preformatted
 * label, ticket counts and two flags. The constructor with parameters fills the times, the
 * parallel flag, the label and TotalAvailableTickets. AvailableTickets and IsTheTimeSlotInThePast
 * stay at 0 and false until set through their setters. Every setter calls OnPropertyRaised with
 * the property name.
 */
using System;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.ViewModels.Base;

namespace Prirerix.PCClient.ViewModels.TicketBooking
{
    public class TimeSlotDefinitionViewModel : NotifyPropertyViewModel
    {
        private int _id;
        
        private int _totalAvailableTickets;
        private int _availableTickets;
        private bool _parallelTimeSlot;
        private bool _isTheTimeSlotInThePast;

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
        /// Private auto-properties serve as backing stores here; only the public wrappers call
        /// OnPropertyRaised.
        /// </summary>
        private TimeSpan _fromTime { get; set; }

        public TimeSpan FromTime
        {
            get
            {
                return _fromTime;
            }
            set
            {
                _fromTime = value;
                OnPropertyRaised("FromTime");
            }
        }

        private TimeSpan _toTime { get; set; }

        public TimeSpan ToTime
        {
            get
            {
                return _toTime;
            }
            set
            {
                _toTime = value;
                OnPropertyRaised("ToTime");
            }
        }

        private string _timeSlotString { get; set; }

        /// <summary>
        /// Set once from the times in the constructor. Changing FromTime or ToTime afterwards does
        /// not update it.
        /// </summary>
        public string TimeSlotString
        {
            get
            {
                return _timeSlotString;
            }
            set
            {
                _timeSlotString = value;
                OnPropertyRaised("TimeSlotString");
            }
        }

        /// <summary>
        /// Leaves every member at its default, so TimeSlotString stays null.
        /// </summary>
        public TimeSlotDefinitionViewModel()
        {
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

        public int AvailableTickets
        {
            get
            {
                return _availableTickets;
            }
            set
            {
                _availableTickets = value;
                OnPropertyRaised("AvailableTickets");
            }
        }

        public bool ParallelTimeSlot
        {
            get
            {
                return _parallelTimeSlot;
            }
            set
            {
                _parallelTimeSlot = value;
                OnPropertyRaised("ParallelTimeSlot");
            }
        }

        public bool IsTheTimeSlotInThePast
        {
            get
            {
                return _isTheTimeSlotInThePast;
            }
            set
            {
                _isTheTimeSlotInThePast = value;
                OnPropertyRaised("IsTheTimeSlotInThePast");
            }
        }
        
        /// <summary>
        /// timeSlotDefinition is read without a null check.
        /// </summary>
        public TimeSlotDefinitionViewModel(TimeSlotDefinition timeSlotDefinition)
        {
            Id = timeSlotDefinition.Id;
            FromTime = timeSlotDefinition.FromTime;
            ToTime = timeSlotDefinition.ToTime;
            ParallelTimeSlot = timeSlotDefinition.ParallelTimeSlot;
            // Example: FromTime 9:05 and ToTime 17:30 give "09:05 - 17:30". The hh\:mm format
            // shows only the hours component, so a TimeSpan of one day and two hours prints as
            // "02:00".
            TimeSlotString = timeSlotDefinition.FromTime.ToString(@"hh\:mm") + " - " + timeSlotDefinition.ToTime.ToString(@"hh\:mm");
            // The source count NumberOfAvailableTickets is stored in TotalAvailableTickets, and
            // AvailableTickets is not set here.
            TotalAvailableTickets = timeSlotDefinition.NumberOfAvailableTickets;
        }
    }
}

/*
 * Links one time slot definition to one ticket type by their ids, copied from a
 * TimeSlotDefinitionTicketType model into a bindable object.
 */
using Prirerix.PCClient.Models;
using Prirerix.PCClient.ViewModels.Base;
using Prirerix.Common.Enumerations;

namespace Prirerix.PCClient.ViewModels.TicketBooking
{
    public class TimeSlotDefinitionTicketTypeViewModel : NotifyPropertyViewModel
    {
        private int _ticketTypeId;
        private int _timeSlotDefinitionId;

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

        public int TimeSlotDefinitionId
        {
            get
            {
                return _timeSlotDefinitionId;
            }
            set
            {
                _timeSlotDefinitionId = value;
                OnPropertyRaised("TimeSlotDefinitionId");
            }
        }

        /// <summary>
        /// Leaves both ids at 0.
        /// </summary>
        public TimeSlotDefinitionTicketTypeViewModel()
        {
        }

        /// <summary>
        /// Copies the two ids and nothing else. A null argument throws NullReferenceException.
        /// </summary>
        public TimeSlotDefinitionTicketTypeViewModel(TimeSlotDefinitionTicketType timeSlotDefinitionTicketType)
        {
            TicketTypeId = timeSlotDefinitionTicketType.TicketTypeId;
            TimeSlotDefinitionId = timeSlotDefinitionTicketType.TimeSlotDefinitionId;
        }
    }
}

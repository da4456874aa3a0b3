/*
 * View model for booking several tickets of one ticket type at once.
 */
using Prirerix.PCClient.ViewModels.Base;

namespace Prirerix.PCClient.ViewModels.Common
{
    public class MultipleTicketBookingViewModel : NotifyPropertyViewModel
    {
        private int? _ticketQuantity;
        public int? TicketQuantity
        {
            get
            {
                return _ticketQuantity;
            }
            set
            {
                // Assigning the current value, including null over null, returns early, so no
                // notification is raised and IsModelChanged is not set; TicketTypeId has no such
                // check.
                if (_ticketQuantity == value)
                    return;
                _ticketQuantity = value;
                OnPropertyRaised("TicketQuantity");
            }
        }

        private int _ticketTypeId;
        public int TicketTypeId
        {
            get { return _ticketTypeId; }
            set
            {
                _ticketTypeId = value;
                OnPropertyRaised("TicketTypeId");
            }
        }
    }
}

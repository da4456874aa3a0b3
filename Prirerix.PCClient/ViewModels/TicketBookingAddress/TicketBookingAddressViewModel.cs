/*
 * Groups one order address with a list of per-ticket addresses. The constructor fills both, so
 * neither starts null, and each setter calls OnPropertyRaised with its property name.
 */
using System.Collections.ObjectModel;

namespace Prirerix.PCClient.ViewModels.TicketBookingAddress
{
    public class TicketBookingAddressViewModel : Base.NotifyPropertyViewModel
    {
        #region Fields

        private OrderAddressViewModel _orderAddress;
        private ObservableCollection<TicketAddressViewModel> _ticketAddresses;
        #endregion
        #region Constructors

        /// <summary>
        /// Both assignments go through the setters, so OnPropertyRaised runs twice during
        /// construction. The ticket address list starts empty.
        /// </summary>
        public TicketBookingAddressViewModel()
        {
            OrderAddress = new OrderAddressViewModel();
            TicketAddresses = new ObservableCollection<TicketAddressViewModel>();
        }
        #endregion
        #region Properties

        public OrderAddressViewModel OrderAddress
        {
            get { return _orderAddress; }
            set
            {
                _orderAddress = value;
                OnPropertyRaised("OrderAddress");
            }
        }

        public ObservableCollection<TicketAddressViewModel> TicketAddresses
        {
            get { return _ticketAddresses; }
            set
            {
                _ticketAddresses = value;
                OnPropertyRaised("TicketAddresses");
            }
        }

        #endregion
    }
}

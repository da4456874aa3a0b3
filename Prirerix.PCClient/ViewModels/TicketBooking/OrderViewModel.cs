/*
 * Holds an order's id, fee, total, payment method, currency, display total text and its tickets
 * for binding; setters call OnPropertyRaised on every assignment.
 */
#nullable enable
using System.Collections.ObjectModel;

namespace Prirerix.PCClient.ViewModels.TicketBooking
{
    public class OrderViewModel : Base.NotifyPropertyViewModel
    {
        public OrderViewModel()
        {
            // Starts Tickets as an empty collection so items can be added right away; the property
            // stays nullable because a caller may still assign null.
            Tickets = new ObservableCollection<TicketViewModel>();
        }

        private int _id;

        public int Id
        {
            get { return _id; }
            set { _id = value; OnPropertyRaised("Id"); }
        }

        private decimal fee;

        public decimal Fee
        {
            get { return fee; }
            set { fee = value; OnPropertyRaised("Fee"); }
        }

        private decimal totalPrice;

        /// <summary>
        /// Nothing in this class derives TotalPrice from Fee or from the Tickets; each value is set
        /// separately by whoever fills the order.
        /// </summary>
        public decimal TotalPrice
        {
            get { return totalPrice; }
            set { totalPrice = value; OnPropertyRaised("TotalPrice"); }
        }

        private string? _paymentMethod;

        public string? PaymentMethod
        {
            get { return _paymentMethod; }
            set { _paymentMethod = value; OnPropertyRaised("PaymentMethod"); }
        }

        private string? _currency;

        public string? Currency
        {
            get { return _currency; }
            set { _currency = value; OnPropertyRaised("Currency"); }
        }

        private string? _orderTotalText;

        /// <summary>
        /// A separate string, not formatted here from TotalPrice and Currency.
        /// </summary>
        public string? OrderTotalText
        {
            get { return _orderTotalText; }
            set { _orderTotalText = value; OnPropertyRaised("OrderTotalText"); }
        }

        private ObservableCollection<TicketViewModel>? _tickets;

        public ObservableCollection<TicketViewModel>? Tickets
        {
            get { return _tickets; }
            set { _tickets = value; OnPropertyRaised("Tickets"); }
        }

    }
}

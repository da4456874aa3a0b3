/*
 * Represents one ticket type sold without a seat map. It is built from a TicketTypeViewModel plus
 * the zone it belongs to, and carries a list of selectable ticket counts for a picker. Setters
 * store the value and call OnPropertyRaised on every assignment.
 */
using System.Collections.ObjectModel;
using Prirerix.PCClient.ViewModels.Base;

namespace Prirerix.PCClient.ViewModels.TicketBooking
{
    public class NonSeatMapTicketTypeViewModel : NotifyPropertyViewModel
    {
        private int _id;

        public int Id
        {
            get { return _id; }
            set { _id = value; OnPropertyRaised("Id"); }
        }

        private string _name;

        public string Name
        {
            get { return _name; }
            set { _name = value; OnPropertyRaised("Name"); }
        }


        private int _zoneId;

        public int ZoneId
        {
            get { return _zoneId; }
            set { _zoneId = value; OnPropertyRaised("ZoneId"); }
        }

        private decimal _price;

        public decimal Price
        {
            get { return _price; }
            set { _price = value; OnPropertyRaised("Price"); }
        }

        private string _currency;

        public string Currency
        {
            get { return _currency; }
            set { _currency = value; OnPropertyRaised("Currency"); }
        }


        private int _sortOrder;

        public int SortOrder
        {
            get { return _sortOrder; }
            set { _sortOrder = value; OnPropertyRaised("SortOrder"); }
        }

        private ObservableCollection<int> _ticketCount;

        public ObservableCollection<int> TicketCount
        {
            get { return _ticketCount; }
            set { _ticketCount = value; OnPropertyRaised("TicketCount"); }
        }

        private int _selectedTicketCount;

        public int SelectedTicketCount
        {
            get { return _selectedTicketCount; }
            set { _selectedTicketCount = value; OnPropertyRaised("SelectedTicketCount"); }
        }

        /// <summary>
        /// Leaves TicketCount null and all numbers zero; only the other constructor fills the count
        /// list.
        /// </summary>
        public NonSeatMapTicketTypeViewModel()
        {

        }
        public NonSeatMapTicketTypeViewModel(TicketTypeViewModel ticketType, int zoneId, int maximumTicketProOrder)
        {
            // Id, Name, Currency, Price and SortOrder are copied from ticketType; ZoneId comes
            // from the caller.
            Id = ticketType.Id;
            Name = ticketType.Name;
            Currency = ticketType.Currency;
            Price = ticketType.Price;
            ZoneId = zoneId;
            // Starts at zero, which is the first entry of TicketCount whenever
            // maximumTicketProOrder is zero or more.
            SelectedTicketCount = 0;
            SortOrder = ticketType.SortOrder;
            TicketCount = new ObservableCollection<int>();
            // The bound is inclusive: a maximum of 4 gives 0, 1, 2, 3, 4, five entries; a negative
            // maximum leaves the list empty.
            for (int i = 0; i <= maximumTicketProOrder; i++)
            {
                TicketCount.Add(i);
            }
        }
    }
}

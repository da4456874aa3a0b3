/*
 * Holds the state of a seat map screen: its size, the zones, the ticket types sold without seats,
 * and which zone is selected, kept both as an object and as an id.
 */
using System.Collections.ObjectModel;
using Prirerix.PCClient.ViewModels.Base;

namespace Prirerix.PCClient.ViewModels.TicketBooking
{
    public class SeatmapViewModel : NotifyPropertyViewModel
    {
        public SeatmapViewModel()
        {
            // Both collections start empty, so items can be added without first creating them.
            Zones = new ObservableCollection<ZoneViewModel>();
            NonSeatMapTicketTypes = new ObservableCollection<NonSeatMapTicketTypeViewModel>();
        }

        private double _seatmapHeight;

        public double SeatmapHeight
        {
            get { return _seatmapHeight; }
            set { _seatmapHeight = value; OnPropertyRaised("SeatmapHeight"); }
        }

        private double _seatmapWidth;

        public double SeatmapWidth
        {
            get { return _seatmapWidth; }
            set { _seatmapWidth = value; OnPropertyRaised("SeatmapWidth"); }
        }

        /// <summary>
        /// SelectedZone and SelectedZoneId are separate fields, and setting one does not change the
        /// other; any code that sets one must also set the other if the two are to agree. Initially
        /// SelectedZone is null and SelectedZoneId is 0.
        /// </summary>
        private ZoneViewModel _selectedZone;

        public ZoneViewModel SelectedZone
        {
            get { return _selectedZone; }
            set { _selectedZone = value; OnPropertyRaised("SelectedZone"); }
        }

        private int _selectedZoneId;

        public int SelectedZoneId
        {
            get { return _selectedZoneId; }
            set { _selectedZoneId = value; OnPropertyRaised("SelectedZoneId"); }
        }

        private ObservableCollection<ZoneViewModel> _zones;

        public ObservableCollection<ZoneViewModel> Zones
        {
            get { return _zones; }
            set { _zones = value; OnPropertyRaised("Zones"); }
        }

        private ObservableCollection<NonSeatMapTicketTypeViewModel> _nonSeatMapTicketTypes;

        public ObservableCollection<NonSeatMapTicketTypeViewModel> NonSeatMapTicketTypes
        {
            get { return _nonSeatMapTicketTypes; }
            set { _nonSeatMapTicketTypes = value; OnPropertyRaised("NonSeatMapTicketTypes"); }
        }
    }
}

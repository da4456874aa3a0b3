/*
 * Turns a Zone model into a bindable zone. It holds the zone's name and type, the position, size
 * and URL of its background image, its seats and its seat map shapes. The constructor with
 * parameters copies the scalar data and wraps each SeatMapShapeZone in a
 * SeatMapShapeZoneViewModel, but leaves Seats empty. BackgroundImageX and BackgroundImageY are the
 * offsets that the SeatViewModel constructors subtract from seat and shape coordinates.
 */
using Prirerix.PCClient.Models;
using Prirerix.PCClient.ViewModels.Base;
using System.Collections.ObjectModel;

namespace Prirerix.PCClient.ViewModels.TicketBooking
{
    public class ZoneViewModel : NotifyPropertyViewModel
    {
        private int _id;

        private ObservableCollection<SeatViewModel> _seats;
        /// <summary>
        /// Same element type that the SeatViewModel shape constructor takes as input.
        /// </summary>
        private ObservableCollection<SeatMapShapeZoneViewModel> _seatMapShapesZone;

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

        /// <summary>
        /// The SeatViewModel constructors subtract this from seat and shape X coordinates. Changing
        /// it after those items exist does not move them.
        /// </summary>
        private double _backgroundImageX { get; set; }

        public double BackgroundImageX
        {
            get
            {
                return _backgroundImageX;
            }
            set
            {
                _backgroundImageX = value;
                OnPropertyRaised("BackgroundImageX");
            }
        }

        private double _backgroundImageY { get; set; }

        public double BackgroundImageY
        {
            get
            {
                return _backgroundImageY;
            }
            set
            {
                _backgroundImageY = value;
                OnPropertyRaised("BackgroundImageY");
            }
        }

        private int _typeOfZone { get; set; }

        public int TypeOfZone
        {
            get
            {
                return _typeOfZone;
            }
            set
            {
                _typeOfZone = value;
                OnPropertyRaised("TypeOfZone");
            }
        }

        private int _backgroundImageWidth { get; set; }

        public int BackgroundImageWidth
        {
            get
            {
                return _backgroundImageWidth;
            }
            set
            {
                _backgroundImageWidth = value;
                OnPropertyRaised("BackgroundImageWidth");
            }
        }

        private int _backgroundImageHeight { get; set; }

        public int BackgroundImageHeight
        {
            get
            {
                return _backgroundImageHeight;
            }
            set
            {
                _backgroundImageHeight = value;
                OnPropertyRaised("BackgroundImageHeight");
            }
        }

        private string _backgroundImageUrl { get; set; }

        public string BackgroundImageUrl
        {
            get
            {
                return _backgroundImageUrl;
            }
            set
            {
                _backgroundImageUrl = value;
                OnPropertyRaised("BackgroundImageUrl");
            }
        }

        /// <summary>
        /// Starts as an empty collection in both constructors; neither of them fills it.
        /// </summary>
        public ObservableCollection<SeatViewModel> Seats
        {
            get
            {
                return _seats;
            }
            set
            {
                _seats = value;
                OnPropertyRaised("Seats");
            }
        }

        public ObservableCollection<SeatMapShapeZoneViewModel> SeatMapShapesZone
        {
            get
            {
                return _seatMapShapesZone;
            }
            set
            {
                _seatMapShapesZone = value;
                OnPropertyRaised("SeatMapShapesZone");
            }
        }

        /// <summary>
        /// Creates empty Seats and SeatMapShapesZone and sets BackgroundImageUrl to an empty
        /// string, so none of these is null. Other members stay at their defaults.
        /// </summary>
        public ZoneViewModel()
        {
            Seats = new ObservableCollection<SeatViewModel>();
            SeatMapShapesZone = new ObservableCollection<SeatMapShapeZoneViewModel>();
            BackgroundImageUrl = "";
        }

        /// <summary>
        /// zone is read without a null check. Unlike the parameterless constructor, this one takes
        /// zone.BackgroundImageUrl as it is, so BackgroundImageUrl can be null here.
        /// </summary>
        public ZoneViewModel(Zone zone)
        {
            Id = zone.Id;
            Name = zone.ZoneName;
            TypeOfZone = zone.TypeOfZone;
            BackgroundImageUrl = zone.BackgroundImageUrl;
            BackgroundImageX = zone.BackgroundImageX;
            BackgroundImageY = zone.BackgroundImageY;
            BackgroundImageWidth = zone.BackgroundImageWidth;
            BackgroundImageHeight = zone.BackgroundImageHeight;
            Seats = new ObservableCollection<SeatViewModel>();
            SeatMapShapesZone = new ObservableCollection<SeatMapShapeZoneViewModel>();
            // The null-conditional check skips the loop both for a null list, where null > 0 is
            // false, and for an empty one. Example: a zone with three SeatMapShapeZones yields
            // three view models in the same order.
            if (zone.SeatMapShapeZones?.Count > 0) {
                foreach (SeatMapShapeZone shapeZone in zone.SeatMapShapeZones) {
                    SeatMapShapesZone.Add(new SeatMapShapeZoneViewModel(shapeZone));
                }
            }
        }

    }
}

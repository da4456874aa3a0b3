/*
 * Holds one drawable item of a seat map as a bindable view model. The item is either a seat or a
 * zone shape, and its coordinates are already moved into the space of the selected zone's
 * background image. The seat constructor copies row and seat data from a SeatApiModel, works out
 * IsBookable from the status and copies the ticket type ids. The shape constructor copies a
 * SeatMapShapeZoneViewModel and also shifts it by the smallest coordinates passed in.
 * SeatMapTemplate records which constructor built the item. Every setter stores its value and then
 * calls OnPropertyRaised with the property name.
 */
using Prirerix.Common.ApiModels.SeatMap;
using Prirerix.Common.Enumerations;
using Prirerix.PCClient.ViewModels.Base;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Media;

namespace Prirerix.PCClient.ViewModels.TicketBooking
{
    /// <summary>
    /// One class serves both kinds of item, so seat-only members keep their defaults on shapes and
    /// shape-only members keep theirs on seats. For example, a shape has Id 0, IsBookable false and
    /// a null SeatTicketTypes.
    /// </summary>
    public class SeatViewModel : NotifyPropertyViewModel
    {
        private int _id;
        private double _xCoordinate;
        private double _yCoordinate;
        private string _tooltipText;
        private int _seatStatus;
        private SolidColorBrush _seatColor;
        private SolidColorBrush _statusColor;
        private ObservableCollection<int> _seatTicketTypes;
        private bool _isBookable;
        private string _rowName;
        private int _rowId;
        
        private string _seatNumber;
        private int _seatPos;
        private string _userSession;
        private int _seatMapShapeZoneId;
        private int _seatMapShapeRotation;
        private int _seatMapShapeZoom;
        private string _seatMapShapeName;
        private string _seatMapShapeImage;
        private string _seatMapTemplate;
        
        /// <summary>
        /// None of the setters in this class checks for equality, so assigning an unchanged value
        /// still calls OnPropertyRaised. The string passed must stay equal to the property name if
        /// the property is renamed.
        /// </summary>
        public int Id { 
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
       
        public double XCoordinate
        {
            get
            {
                return _xCoordinate;
            }
            set
            {
                _xCoordinate = value;
                OnPropertyRaised("XCoordinate");
            }
        }
       
        public double YCoordinate
        {
            get
            {
                return _yCoordinate;
            }
            set
            {
                _yCoordinate = value;
                OnPropertyRaised("YCoordinate");
            }
        }

        public string TooltipText
        {
            get
            {
                return _tooltipText;
            }
            set
            {
                _tooltipText = value;
                OnPropertyRaised("TooltipText");
            }
        }

        /// <summary>
        /// Raw integer status as received from the API model. Setting it later does not recompute
        /// IsBookable.
        /// </summary>
        public int SeatStatus
        {
            get
            {
                return _seatStatus;
            }
            set
            {
                _seatStatus = value;
                OnPropertyRaised("SeatStatus");
            }
        }

        public SolidColorBrush SeatColor
        {
            get
            {
                return _seatColor;
            }
            set
            {
                _seatColor = value;
                OnPropertyRaised("SeatColor");
            }
        }

        public SolidColorBrush StatusColor
        {
            get
            {
                return _statusColor;
            }
            set
            {
                _statusColor = value;
                OnPropertyRaised("StatusColor");
            }
        }

        /// <summary>
        /// Holds plain ticket type ids rather than TicketTypeViewModel objects. It is null after
        /// the parameterless constructor and after the shape constructor.
        /// </summary>
        public ObservableCollection<int> SeatTicketTypes
        {
            get
            {
                return _seatTicketTypes;
            }
            set
            {
                _seatTicketTypes = value;
                OnPropertyRaised("SeatTicketTypes");
            }
        }
        
        public bool IsBookable
        {
            get
            {
                return _isBookable;
            }
            set
            {
                _isBookable = value;
                OnPropertyRaised("IsBookable");
            }
        }
        
        public string RowName
        {
            get
            {
                return _rowName;
            }
            set
            {
                _rowName = value;
                OnPropertyRaised("RowName");
            }
        }
        
        public int RowId
        {
            get
            {
                return _rowId;
            }
            set
            {
                _rowId = value;
                OnPropertyRaised("RowId");
            }
        }
        
        public string SeatNumber
        {
            get
            {
                return _seatNumber;
            }
            set
            {
                _seatNumber = value;
                OnPropertyRaised("SeatNumber");
            }
        }
        
        public int SeatPos
        {
            get
            {
                return _seatPos;
            }
            set
            {
                _seatPos = value;
                OnPropertyRaised("SeatPos");
            }
        }
        
        public string UserSession
        {
            get
            {
                return _userSession;
            }
            set
            {
                _userSession = value;
                OnPropertyRaised("UserSession");
            }
        }
        
        public int SeatMapShapeZoneId
        {
            get
            {
                return _seatMapShapeZoneId;
            }
            set
            {
                _seatMapShapeZoneId = value;
                OnPropertyRaised("SeatMapShapeZoneId");
            }
        }
        
        public int SeatMapShapeRotation
        {
            get
            {
                return _seatMapShapeRotation;
            }
            set
            {
                _seatMapShapeRotation = value;
                OnPropertyRaised("SeatMapShapeRotation");
            }
        }
        
        public int SeatMapShapeZoom
        {
            get
            {
                return _seatMapShapeZoom;
            }
            set
            {
                _seatMapShapeZoom = value;
                OnPropertyRaised("SeatMapShapeZoom");
            }
        }
        
        public string SeatMapShapeName
        {
            get
            {
                return _seatMapShapeName;
            }
            set
            {
                _seatMapShapeName = value;
                OnPropertyRaised("SeatMapShapeName");
            }
        }
        
        public string SeatMapShapeImage
        {
            get
            {
                return _seatMapShapeImage;
            }
            set
            {
                _seatMapShapeImage = value;
                OnPropertyRaised("SeatMapShapeImage");
            }
        }
        
        /// <summary>
        /// Set to "SeatTemplate" or "ShapeTemplate" by the constructors with parameters, and null
        /// after the parameterless one. Code that picks how to show the item by this string depends
        /// on those exact spellings.
        /// </summary>
        public string SeatMapTemplate
        {
            get
            {
                return _seatMapTemplate;
            }
            set
            {
                _seatMapTemplate = value;
                OnPropertyRaised("SeatMapTemplate");
            }
        }
        
        /// <summary>
        /// Leaves every member at its default, including a null SeatTicketTypes and
        /// SeatMapTemplate, so callers must fill in what they need.
        /// </summary>
        public SeatViewModel()
        {
        }

        /// <summary>
        /// Builds a seat item. seat and selectedZone are read without null checks, so a null for
        /// either throws NullReferenceException. A null seatTicketTypeIds makes the
        /// ObservableCollection constructor throw ArgumentNullException. The brushes and tooltip
        /// are stored as given.
        /// </summary>
        public SeatViewModel(SeatApiModel seat, ZoneViewModel selectedZone, SolidColorBrush seatColor, List<int> seatTicketTypeIds, string tooltipText, SolidColorBrush statusColor)
        {
            Id = seat.Id;
            //los vamos a pasar calculados con el offset del background image
            XCoordinate = seat.CoordinateX - selectedZone.BackgroundImageX;
            YCoordinate = seat.CoordinateY - selectedZone.BackgroundImageY;
            RowName = seat.RowName;
            SeatNumber= seat.SeatNumber;
            RowId= seat.RowId;
            SeatPos= seat.SeatPos;
            SeatColor = seatColor;
            StatusColor = statusColor;
            // Bookable only when the status is SeatStatusEnum.Leer or
            // SeatStatusEnum.ReserviertVeranstalter; every other status gives false. This is
            // computed once here from seat.SeatStatus.
            IsBookable= seat.SeatStatus == (int)SeatStatusEnum.Leer || seat.SeatStatus == (int)SeatStatusEnum.ReserviertVeranstalter;
            SeatStatus = seat.SeatStatus;
            // Copies the list into a new collection, so later changes to seatTicketTypeIds are not
            // seen here, and changes here do not reach that list.
            SeatTicketTypes = new ObservableCollection<int>(seatTicketTypeIds);
            TooltipText = tooltipText;
            SeatMapTemplate = "SeatTemplate";
        }
        
        /// <summary>
        /// Builds a shape item and sets no seat data. minimumCoordinateX and minimumCoordinateY
        /// only matter when negative: then they shift the shape right or down by their magnitude. A
        /// zero or positive minimum leaves the position unshifted.
        /// </summary>
        public SeatViewModel(SeatMapShapeZoneViewModel seatMapShapeZoneViewModel, ZoneViewModel selectedZone, int minimumCoordinateX, int minimumCoordinateY)
        {
            SeatMapShapeZoneId = seatMapShapeZoneViewModel.Id;
            SeatMapShapeRotation = seatMapShapeZoneViewModel.Rotation;
            SeatMapShapeZoom = seatMapShapeZoneViewModel.Zoom;
            SeatMapShapeName = seatMapShapeZoneViewModel.Name;
            SeatMapShapeImage = seatMapShapeZoneViewModel.Image;
            // Example: with shape XCoordinate 40, minimumCoordinateX -30 and BackgroundImageX 10,
            // the result is (40 + 30) - 10 + 20 = 80. With minimumCoordinateX 5 it is 40 - 10 + 20
            // = 50. The fixed 20 is added only here, not in the seat constructor. With a
            // non-negative minimum, a seat and a shape at the same source coordinate therefore
            // land 20 apart.
            XCoordinate = (minimumCoordinateX < 0 ? seatMapShapeZoneViewModel.XCoordinate + -1 * minimumCoordinateX : seatMapShapeZoneViewModel.XCoordinate) - selectedZone.BackgroundImageX + 20;
            // Same rule for Y: a negative minimumCoordinateY adds its magnitude, then
            // BackgroundImageY is subtracted and 20 added.
            YCoordinate = (minimumCoordinateY < 0 ? seatMapShapeZoneViewModel.YCoordinate + -1 * minimumCoordinateY : seatMapShapeZoneViewModel.YCoordinate) - selectedZone.BackgroundImageY + 20;
            SeatMapTemplate = "ShapeTemplate";
        }

    }
}

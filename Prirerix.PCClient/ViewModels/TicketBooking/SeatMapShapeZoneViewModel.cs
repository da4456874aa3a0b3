/*
 * Places one seat map shape within a zone. The mapping constructor copies position, rotation and
 * zoom from a SeatMapShapeZone model and takes the display name and image from its linked
 * SeatMapShape.
 */
using Prirerix.PCClient.Models;
using Prirerix.PCClient.ViewModels.Base;

namespace Prirerix.PCClient.ViewModels.TicketBooking
{
    public class SeatMapShapeZoneViewModel : NotifyPropertyViewModel
    {
        private int _id;

        public int Id
        {
            get { return _id; }
            set { _id = value; OnPropertyRaised("Id"); }
        }

        private double _xCoordinate;

        public double XCoordinate
        {
            get { return _xCoordinate; }
            set { _xCoordinate = value; OnPropertyRaised("XCoordinate"); }
        }

        private double _yCoordinate;

        public double YCoordinate
        {
            get { return _yCoordinate; }
            set { _yCoordinate = value; OnPropertyRaised("YCoordinate"); }
        }

        private int _rotation;

        /// <summary>
        /// Rotation and Zoom are whole numbers here, so fractional values cannot be held.
        /// </summary>
        public int Rotation
        {
            get { return _rotation; }
            set { _rotation = value; OnPropertyRaised("Rotation"); }
        }

        private int _zoom;

        public int Zoom
        {
            get { return _zoom; }
            set { _zoom = value; OnPropertyRaised("Zoom"); }
        }

        private string _name;

        public string Name
        {
            get { return _name; }
            set { _name = value; OnPropertyRaised("Name"); }
        }

        private string _image;

        public string Image
        {
            get { return _image; }
            set { _image = value; OnPropertyRaised("Image"); }
        }

        /// <summary>
        /// Leaves the coordinates, Rotation and Zoom at zero and Name and Image null.
        /// </summary>
        public SeatMapShapeZoneViewModel()
        {

        }

        public SeatMapShapeZoneViewModel(SeatMapShapeZone seatMapShapeZone)
        {
            Id = seatMapShapeZone.Id;
            // The model's X and Y are stored as doubles in XCoordinate and YCoordinate.
            XCoordinate = seatMapShapeZone.X;
            YCoordinate = seatMapShapeZone.Y;
            Rotation = seatMapShapeZone.Rotation;
            Zoom = seatMapShapeZone.Zoom;
            // When the model has no SeatMapShape, the null-conditional access leaves Name and
            // Image null instead of throwing.
            Name = seatMapShapeZone.SeatMapShape?.Name;
            Image = seatMapShapeZone.SeatMapShape?.Image;
        }
    }
}

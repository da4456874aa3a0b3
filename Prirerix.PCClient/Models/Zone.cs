/*
 * Describes one zone of a seat map: its type, four corner coordinates, a background image with
 * position and size, a titled stage box, display flags, its seats and its shape links.
 */
using System.Collections.Generic;
using Prirerix.PCClient.Models.Base;

namespace Prirerix.PCClient.Models
{
    public class Zone : SyncModel, IBaseModel
    {
        public int SeatMapId { get; set; }
        public string? ZoneName { get; set; }
        public int TypeOfZone { get; set; }
        /// <summary>
        /// The four corners are stored separately, so any quadrilateral can be stored. Nothing here
        /// requires them to form a rectangle.
        /// </summary>
        public int TopLeftCoordinateX { get; set; }
        public int TopLeftCoordinateY { get; set; }
        public int TopRightCoordinateX { get; set; }
        public int TopRightCoordinateY { get; set; }
        public int BottomLeftCoordinateX { get; set; }
        public int BottomLeftCoordinateY { get; set; }
        public int BottomRightCoordinateX { get; set; }
        public int BottomRightCoordinateY { get; set; }
        /// <summary>
        /// The background image and stage boxes use X, Y, width and height as plain ints. Nothing
        /// here rejects zero or negative sizes.
        /// </summary>
        public int BackgroundImageX { get; set; }
        public int BackgroundImageY { get; set; }
        public int BackgroundImageWidth { get; set; }
        public int BackgroundImageHeight { get; set; }
        public string? BackgroundImageUrl { get; set; }
        public bool IsVisibleInZoneSelection { get; set; }
        public bool ShowRowNumbers { get; set; }
        public string? StageTitle { get; set; }
        public int StageX { get; set; }
        public int StageY { get; set; }
        public int StageWidth { get; set; }
        public int StageHeight { get; set; }

        #region Navigation properties
        public virtual SeatMap? SeatMap { get; set; }
        public virtual IList<Seat>? Seats { get; set; }
        public virtual IList<SeatMapShapeZone>? SeatMapShapeZones { get; set; }
        #endregion
    }
}

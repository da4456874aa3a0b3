using Prirerix.PCClient.Models.Base;

namespace Prirerix.PCClient.Models
{
    /// <summary>
    /// Places a seat map shape on a zone, with its position, rotation and zoom.
    /// </summary>
    public class SeatMapShapeZone : SyncModel, IBaseModel
    {
        public int SeatMapShapeId { get; set; }
        public int ZoneId { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public int Rotation { get; set; }
        public int Zoom { get; set; }

        public virtual SeatMapShape? SeatMapShape { get; set; }
        public virtual Zone? Zone { get; set; }
    }
}

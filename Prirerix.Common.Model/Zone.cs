/*
 * Serializable zone inside a ZoneMap, described by two corner points, a stage rectangle,
 * background image placement, display flags and its Rows. SeatCoordinatesOffset is not stored; it
 * is worked out from Orientation on every read.
 */
using Prirerix.Common.Model.Base;
using Prirerix.Common.Utilities.Structs;
using System;
using System.Collections.Generic;

namespace Prirerix.Common.Model
{
    [Serializable]
    public class Zone : BaseEntity
    {
        public int Id { get; set; }
        public int ZoneMapId { get; set; }
        public int ZonePosX1 { get; set; }
        public int ZonePosY1 { get; set; }
        public int ZonePosX2 { get; set; }
        public int ZonePosY2 { get; set; }
        public string ZoneName { get; set; }
        public bool CoordinatesFlag { get; set; }
        public int? Orientation { get; set; }
        public int StageX { get; set; }
        public int StageY { get; set; }
        public int StageWidth { get; set; }
        public int StageHeight { get; set; }
        public bool? ShowRownumbers { get; set; }
        public bool? ShowSeatnumbers { get; set; }
        public string StageTitle { get; set; }
        public int? TypeOfZone { get; set; }
        public bool? IsDefaultZone { get; set; }
        public bool? Inactive { get; set; }
        public string BackgroundImage { get; set; }
        public int? BackgroundImageX { get; set; }
        public int? BackgroundImageY { get; set; }
        public int? BackgroundImageWidth { get; set; }
        public int? BackgroundImageHeight { get; set; }
        public bool IsVisibleInZoneSelection { get; set; }
        public bool? HideUnavailableSeats { get; set; }
        public int SortOrder { get; set; }
        public bool IsMigrated { get; set; }

        /// <summary>
        /// Builds a new value on each get from Orientation alone, so it needs no setter.
        /// </summary>
        public Point<int> SeatCoordinatesOffset
        {
            get
            {
                // This default of X 20, Y 20 is returned when Orientation is null or any value
                // other than 0 or 3; for example, Orientation 1 yields (20, 20).
                var result = new Point<int> {X = 20, Y = 20};
                if (Orientation != null)
                {
                    switch (Orientation)
                    {
                        // Orientation 0 keeps X at 20 and raises Y to 80, giving (20, 80).
                        case 0:
                            result.X = 20;
                            result.Y = 80;
                            break;
                        // Orientation 3 raises X to 40 and keeps Y at 20, giving (40, 20).
                        case 3:
                            result.X = 40;
                            result.Y = 20;
                            break;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Has no initializer, so it is null until assigned.
        /// </summary>
        public virtual IList<Row> Rows { get; set; }
    }
}

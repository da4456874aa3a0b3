/*
 * Zone on a seat map in API form, built from a domain Zone by the mapping constructor. The
 * constructor turns the zone's two stored corner points into a four-point outline and fills the
 * background image and stage sub-objects. It also replaces missing nullable values with fixed
 * defaults. For incoming data, annotations bound the seat map id, the zone name length and the
 * zone type.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Model;
using Prirerix.Common.Utilities.Structs;

namespace Prirerix.Common.ApiModels.SeatMap
{
    public class ZoneApiModel
    {
        public int Id { get; set; }

        [Range(1, int.MaxValue)]
        public int SeatMapId { get; set; }

        public IList<Point<int>> Coordinates { get; set; }

        [StringLength(50)]
        public string ZoneName { get; set; }

        /// <summary>
        /// EnumDataType rejects any number that is not a defined ZoneTypeEnum value.
        /// </summary>
        [EnumDataType(typeof(ZoneTypeEnum))]
        public int TypeOfZone { get; set; }

        public BackgroundImageApiModel BackgroundImage { get; set; }

        public bool IsVisibleInZoneSelection { get; set; }

        public bool ShowRowNumbers { get; set; }

        public bool Inactive { get; set; }

        public StageApiModel Stage { get; set; }

        public ZoneApiModel()
        {
        }

        public ZoneApiModel(Model.Zone zone)
        {
            Id = zone.Id;
            SeatMapId = zone.ZoneMapId;
            ZoneName = zone.ZoneName;
            // A missing type falls back to 2, and a missing ShowRownumbers falls back to false.
            TypeOfZone = zone.TypeOfZone ?? 2;
            ShowRowNumbers = zone.ShowRownumbers ?? false;

            // Each missing background dimension becomes 0, and Url passes through and may be null.
            // A BackgroundImage object is always created, even when the zone has no image.
            BackgroundImage = new BackgroundImageApiModel
            {
                X = zone.BackgroundImageX ?? 0,
                Y = zone.BackgroundImageY ?? 0,
                Width = zone.BackgroundImageWidth ?? 0,
                Height = zone.BackgroundImageHeight ?? 0,
                Url = zone.BackgroundImage,
            };

            IsVisibleInZoneSelection = zone.IsVisibleInZoneSelection;
            Inactive = zone.Inactive ?? false;

            // Builds the rectangle corners in the order (X1,Y1), (X2,Y1), (X2,Y2), (X1,Y2). For
            // example, X1=10, Y1=20, X2=50, Y2=60 gives (10,20), (50,20), (50,60), (10,60). Each
            // consecutive pair shares one side, so the list traces the outline.
            Coordinates = new List<Point<int>>
                          {
                              new Point<int>
                              {
                                  X = zone.ZonePosX1,
                                  Y = zone.ZonePosY1,
                              },
                              new Point<int>
                              {
                                  X = zone.ZonePosX2,
                                  Y = zone.ZonePosY1,
                              },
                              new Point<int>
                              {
                                  X = zone.ZonePosX2,
                                  Y = zone.ZonePosY2,
                              },
                              new Point<int>
                              {
                                  X = zone.ZonePosX1,
                                  Y = zone.ZonePosY2,
                              },
                          };
            // When CoordinatesFlag is false, the stage keeps its title but gets zero position and
            // size; otherwise the stored stage geometry is copied. Stage is never null after this
            // constructor.
            if (!zone.CoordinatesFlag)
            {
                Stage = new StageApiModel
                        {
                            StageTitle = zone.StageTitle,
                            X = 0,
                            Y = 0,
                            Width = 0,
                            Height = 0,
                        };
            }
            else
            {
                Stage = new StageApiModel
                        {
                            StageTitle = zone.StageTitle,
                            X = zone.StageX,
                            Y = zone.StageY,
                            Width = zone.StageWidth,
                            Height = zone.StageHeight,
                        };
            }
        }
    }
}

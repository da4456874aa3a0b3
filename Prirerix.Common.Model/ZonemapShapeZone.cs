/*
 * Links one zone to one zonemap shape and places it there with integer X, Y, rotation and zoom
 * values.
 */
using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model
{
    [Serializable]
    public class ZonemapShapeZone : BaseEntity
    {
        public int Id { get; set; }

        /// <summary>
        /// Id values behind the ZonemapShape and Zone references declared below.
        /// </summary>
        public int ZonemapShapeId { get; set; }
        public int ZoneId { get; set; }

        public int X { get; set; }
        public int Y { get; set; }
        public int Rotation { get; set; }
        public int Zoom { get; set; }

        public virtual ZonemapShape ZonemapShape { get; set; }
        public virtual Zone Zone { get; set; }
    }
}

/*
 * Describes a named shape with an image. It is tied to zones through SeatMapShapeZone rows rather
 * than holding zones directly.
 */
using System.Collections.Generic;
using Prirerix.PCClient.Models.Base;

namespace Prirerix.PCClient.Models
{
    public class SeatMapShape : SyncModel, IBaseModel
    {
        public string? Name { get; set; }
        public string? Image { get; set; }

        #region Navigation propoerties
        public virtual IList<SeatMapShapeZone>? SeatMapShapeZones { get; set; }
        #endregion
    }
}

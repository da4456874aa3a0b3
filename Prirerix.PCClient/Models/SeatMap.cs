/*
 * Adds only a list of zones to SyncModel; the layout itself lives in each Zone and its seats.
 */
using System.Collections.Generic;
using Prirerix.PCClient.Models.Base;

namespace Prirerix.PCClient.Models
{
    public class SeatMap : SyncModel, IBaseModel
    {
        #region Navigation propoerties
        public virtual IList<Zone>? Zones { get; set; }
        #endregion
    }
}

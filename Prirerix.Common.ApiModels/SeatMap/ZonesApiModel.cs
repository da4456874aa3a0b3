/*
 * Wraps a list of seat map zones; Zones stays null until set.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.SeatMap
{
    public class ZonesApiModel
    {
        public IList<ZoneApiModel> Zones { get; set; }

        public ZonesApiModel() { }
    }
}

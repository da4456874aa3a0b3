/*
 * Wraps the sales region list; SalesRegions stays null until set.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.SalesRegion
{
    public class SalesRegionsApiModel
    {
        public IList<SalesRegionApiModel> SalesRegions { get; set; }

        public SalesRegionsApiModel() { }
    }
}

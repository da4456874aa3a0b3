/*
 * Wraps a list of point-of-sale models under PosList, returned as one object.
 */
using System.Collections.Generic;
using Prirerix.Common.ApiModels.Address;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.PointOfSale
{
    public class PointOfSalesApiModel
    {
        public IList<PointOfSaleApiModel> PosList { get; set; }
    }
}

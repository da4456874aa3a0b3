/*
 * Wraps the list of charge groups and derives from Base.BaseApiModel.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.PointOfSaleChargeGroup
{
    public class PointOfSaleChargeGroupsApiModel : Base.BaseApiModel
    {
        #region Properties

        public IList<PointOfSaleChargeGroupApiModel> PointOfSaleChargeGroups { get; set; }

        #endregion
    }
}

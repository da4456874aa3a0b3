/*
 * Wraps a List of PosChargeItemApiModel entries returned as one object.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.PosChargeItem
{
    public class PosChargeItemsApiModel
    {
        #region Properties

        public List<PosChargeItemApiModel> PosChargeItems { get; set; }

        #endregion
    }
}

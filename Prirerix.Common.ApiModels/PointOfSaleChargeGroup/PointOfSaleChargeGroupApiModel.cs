/*
 * Point-of-sale charge group with an id, a name and a flag named ShowPosChargeInTicketPrice.
 */
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.PointOfSaleChargeGroup
{
    public class PointOfSaleChargeGroupApiModel
    {
        #region Properties

        public int Id { get; set; }

        public string Name { get; set; }

        public bool ShowPosChargeInTicketPrice { get; set; }

        #endregion
    }
}

/*
 * Links a point of sale id to a ticket type id, with a name and an address model.
 */
using Prirerix.Common.ApiModels.Address;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.PointOfSale
{
    public class TicketTypePosApiModel
    {
        #region Properties

        public int PosId { get; set; }

        public int TicketTypeId { get; set; }

        public string Name { get; set; }

        public AddressApiModel AddressInfo { get; set; }

        #endregion
    }
}

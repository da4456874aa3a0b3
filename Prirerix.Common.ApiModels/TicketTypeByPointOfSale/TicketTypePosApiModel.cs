/*
 * Pairs a point of sale id with a ticket type id, filled from a Model.TicketTypeByPointOfSale
 * entity or set directly.
 */
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.TicketTypeByPointOfSale
{
    public class TicketTypePosApiModel
    {
        #region Properties

        public int PointOfSaleId { get; set; }

        public int TicketTypeId { get; set; }

        #endregion

        #region Ctor

        public TicketTypePosApiModel()
        {

        }

        /// <summary>
        /// Copies both ids; a null argument throws NullReferenceException.
        /// </summary>
        public TicketTypePosApiModel(Model.TicketTypeByPointOfSale ticketTypeByPointOfSale)
        {
            PointOfSaleId = ticketTypeByPointOfSale.PointOfSaleId;
            TicketTypeId = ticketTypeByPointOfSale.TicketTypeId;
        }
        #endregion
    }
}

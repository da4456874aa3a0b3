/*
 * Copies one ticket-type-to-point-of-sale assignment onto another instance.
 */
namespace Prirerix.Common.Model.Extensions
{
    public static class TicketTypeByPointOfSaleExtensions
    {
        /// <summary>
        /// Id is overwritten too, so the target takes on the source's identity.
        /// </summary>
        public static void Copy(this TicketTypeByPointOfSale toTicketTypeByPointOfSale, TicketTypeByPointOfSale fromTicketTypeByPointOfSale)
        {
            toTicketTypeByPointOfSale.Id = fromTicketTypeByPointOfSale.Id;
            toTicketTypeByPointOfSale.TicketTypeId = fromTicketTypeByPointOfSale.TicketTypeId;
            toTicketTypeByPointOfSale.PointOfSaleId = fromTicketTypeByPointOfSale.PointOfSaleId;
        }
    }
}

/*
 * Pairs a point of sale with a ticket type by id. Unlike most link classes here, it derives from
 * BaseModel rather than SyncModel.
 */
using Prirerix.PCClient.Models.Base;
namespace Prirerix.PCClient.Models
{
    public class TicketTypeByPointOfSale : BaseModel
    {
        public int PointOfSaleId { get; set; }
        public int TicketTypeId { get; set; }

        public virtual TicketType? TicketType { get; set; }
        public virtual PointOfSale? PointOfSale { get; set; }
    }
}

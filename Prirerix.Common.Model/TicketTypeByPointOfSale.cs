/*
 * Join entity that links one TicketType to one PointOfSale through two integer keys, each mirrored
 * by a virtual navigation property.
 */
using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model
{
    [Serializable]
    public class TicketTypeByPointOfSale : BaseEntity
    {
        public int Id { get; set; }
        public int PointOfSaleId { get; set; }
        public int TicketTypeId { get; set; }

        public virtual TicketType TicketType { get; set; }
        public virtual PointOfSale PointOfSale { get; set; }
    }
}

using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model
{
    /// <summary>
    /// Model class for EventByPointOfSale
    /// </summary>
    [Serializable]
    public class EventByPointOfSale : BaseEntity
    {
        /// <summary>
        /// Id of EventByPointOfSale
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Id of PointOfSale
        /// </summary>
        public int PointOfSaleId { get; set; }

        /// <summary>
        /// Id of Event
        /// </summary>
        public int EventId { get; set; }

        /// <summary>
        /// Flat fee of Event by point of sale
        /// </summary>
        public decimal? FlatFee { get; set; }

        /// <summary>
        /// Ticket margin percentage
        /// </summary>
        public decimal? MarginPer { get; set; }

        /// <summary>
        /// Event for this EventByPointOfSale
        /// </summary>
        public virtual Event Event { get; set; }

        /// <summary>
        /// PointOfSale for this EventByPointOfSale
        /// </summary>
        public virtual PointOfSale PointOfSale { get; set; }
    }
}

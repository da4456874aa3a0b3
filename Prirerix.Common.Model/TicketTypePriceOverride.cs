/*
 * Serializable row that ties a Price to a MinTicketCount for one TicketTypeId. It has no
 * navigation property and is collected in TicketType.TicketTypePriceOverrides.
 */
using System;
using Prirerix.Common.Model.Base;
using Prirerix.Common.Model.Interfaces;

namespace Prirerix.Common.Model
{
    [Serializable]
    public class TicketTypePriceOverride : BaseEntity, ITicketTypePriceOverride
    {
        public int Id { get; set; }
        public int TicketTypeId { get; set; }
        public int MinTicketCount { get; set; }
        public decimal Price { get; set; }
    }
}

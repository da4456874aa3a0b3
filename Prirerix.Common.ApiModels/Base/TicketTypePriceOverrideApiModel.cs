/*
 * Pairs a ticket type with a minimum ticket count and a price, all copied from the stored
 * override. TicketTypeId must be at least 1, while MinTicketCount and Price carry no range check.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.Base
{
    public class TicketTypePriceOverrideApiModel
    {
        [Required]
        [Range(1, int.MaxValue)]
        public int TicketTypeId { get; set; }

        [Required]
        public int MinTicketCount { get; set; }

        [Required]
        public decimal Price { get; set; }

        #region Constructors

        public TicketTypePriceOverrideApiModel() { }

        public TicketTypePriceOverrideApiModel(Model.TicketTypePriceOverride ticketTypePriceOverride)
        {
            TicketTypeId = ticketTypePriceOverride.TicketTypeId;
            MinTicketCount = ticketTypePriceOverride.MinTicketCount;
            Price = ticketTypePriceOverride.Price;
        }

        #endregion Constructors
    }
}

/*
 * Price override with a required positive Id; the base constructor maps the entity first, then the
 * Id is copied.
 */
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.TicketTypePriceOverride
{
    public class TicketTypePriceOverrideApiModel : Base.TicketTypePriceOverrideApiModel
    {
        [Required]
        [Range(1, int.MaxValue)]
        public int Id { get; set; }

        public TicketTypePriceOverrideApiModel() { }

        public TicketTypePriceOverrideApiModel(Model.TicketTypePriceOverride ticketTypePriceOverride) : base(ticketTypePriceOverride)
        {
            Id = ticketTypePriceOverride.Id;
        }
    }
}

/*
 * Checks a ticket line added to a shop basket order for conflicting seat, zone, quantity and
 * entry-time settings, stopping at the first rule broken.
 */
using System.ComponentModel.DataAnnotations;

using Prirerix.Common.ApiModels.ShopBasket;

namespace Prirerix.Common.ApiModels.ValidationAttributes.ShopBasket
{
    public class ValidateTicketToAddToShopBasketOrderApiModel : ValidationAttribute
    {
        protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
        {
            var ticket = (TicketToAddToShopBasketOrderApiModel)value!;

            // Casting null succeeds, so a null value reaches this check and gets a validation
            // error.
            if(ticket == null)
            {
                return new ValidationResult("Model not valid.");
            }

            // A seat id allows a quantity of at most 1; without a seat any quantity passes here.
            if(ticket.SeatId != null && ticket.Quantity > 1)
            {
                return new ValidationResult("A seat can only be booked once.");
            }

            if(ticket.SeatId != null && ticket.ZoneId != null)
            {
                return new ValidationResult("Only SeatId or ZoneId can be set.");
            }

            // The entry time bounds come as a pair, both set or both null.
            if((ticket.TimOfEntryFrom != null && ticket.TimOfEntryTo == null) || 
                (ticket.TimOfEntryFrom == null && ticket.TimOfEntryTo != null))
            {
                return new ValidationResult("Both \"TimOfEntryFrom\" and \"TimOfEntryTo\" must be set.");
            }

            if(ticket.TimOfEntryFrom != null && ticket.TimOfEntryTo != null)
            {
                // From equal to To passes; only a start after the end fails.
                if(ticket.TimOfEntryFrom > ticket.TimOfEntryTo)
                {
                    return new ValidationResult("\"TimOfEntryFrom\" must be earlier than \"TimOfEntryTo\".");
                }
            }

            return ValidationResult.Success;
        }
    }
}

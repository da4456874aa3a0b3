/*
 * Checks that a ticket type's per-order maximum is an exact multiple of the number of tickets
 * added to the basket at a time. It reads both values from the whole object rather than from the
 * decorated value. Any error is reported against the decorated member.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base.Interfaces;

namespace Prirerix.Common.ApiModels.ValidationAttributes
{
    public class MultipleOfNumberOfTicketsToBasketAttribute : ValidationAttribute
    {
        protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
        {
            // Objects that do not implement ITicketTypeApiModel are not checked and always pass.
            if (validationContext.ObjectInstance is not ITicketTypeApiModel ticketType)
            {
                return ValidationResult.Success;
            }

            var maxTickets = ticketType.MaxNumberOfTicketsPerOrder;
            var numberOfTicketsToBasket = ticketType.NumberOfTicketsToBasket;

            // A missing value or a step of zero or less skips the check; the <= 0 test also keeps
            // the modulo below from dividing by zero.
            if (!maxTickets.HasValue || !numberOfTicketsToBasket.HasValue || numberOfTicketsToBasket.Value <= 0)
            {
                return ValidationResult.Success;
            }

            // For example, a maximum of 10 with a step of 4 gives 10 % 4 = 2 and fails, while 12 %
            // 4 = 0 passes.
            if (maxTickets.Value % numberOfTicketsToBasket.Value != 0)
            {
                return new ValidationResult(
                    "MaxNumberOfTicketsPerOrder must be a multiple of NumberOfTicketsToBasket.",
                    new[] { validationContext.MemberName! });
            }

            return ValidationResult.Success;
        }
    }
}

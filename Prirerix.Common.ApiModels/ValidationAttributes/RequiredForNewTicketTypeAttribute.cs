/*
 * Makes the decorated property required only when a ticket type is being created, judged from the
 * object that owns the property. A TicketTypeApiModel with Id above 0 counts as an update and
 * skips the check; a TicketTypeApiModel with any other Id, or any CreateTicketTypeApiModel, needs
 * a non-null value.
 */
using System.ComponentModel.DataAnnotations;

using Prirerix.Common.ApiModels.TicketType;

namespace Prirerix.Common.ApiModels.ValidationAttributes
{
    public class RequiredForNewTicketTypeAttribute : ValidationAttribute
    {
        protected override ValidationResult IsValid(object? value, ValidationContext validationContext)
        {
            // GetType() is compared exactly, so subclasses of either model fall through to the
            // final success.
            if (validationContext.ObjectInstance.GetType() == typeof(TicketTypeApiModel))
            {
                if (((TicketTypeApiModel)validationContext.ObjectInstance).Id > 0)
                {
                    //We are updating an existing ticket type
                    return ValidationResult.Success!;
                }

                if (value is not null)
                {
                    return ValidationResult.Success!;
                }

                return new ValidationResult(validationContext.MemberName + " is required.");

            }
            if (validationContext.ObjectInstance.GetType() == typeof(CreateTicketTypeApiModel))
            {
                if (value is not null)
                {
                    return ValidationResult.Success!;
                }

                return new ValidationResult(validationContext.MemberName + " is required.");
            }
            return ValidationResult.Success!;
        }
    }
}

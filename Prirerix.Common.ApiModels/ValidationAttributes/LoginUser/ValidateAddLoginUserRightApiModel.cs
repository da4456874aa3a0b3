/*
 * Validates a request to grant a login user a right: the scope may name an event or an organizer
 * but not both, and the Admin right is refused.
 */
using System.ComponentModel.DataAnnotations;

using Prirerix.Common.ApiModels.LoginUser;
using Prirerix.Common.Enumerations;

namespace Prirerix.Common.ApiModels.ValidationAttributes.LoginUser
{
    public class ValidateAddLoginUserRightApiModel : ValidationAttribute
    {
        protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
        {
            var right = (AddLoginUserRightApiModel)value!;

            if(right.EventId != null && right.OrganizerId != null)
            {
                return new ValidationResult("EventId and OrganizerId cannot be set at the same time.");
            }

            // The message shows the enum member name, because interpolating RightEnum.Admin
            // formats it as text.
            if(right.RightId == (int)RightEnum.Admin)
            {
                return new ValidationResult($"The right \"{RightEnum.Admin}\" can not be set using the API.");
            }

            return ValidationResult.Success;
        }
    }
}

/*
 * Requires an assignable right scope to name exactly one of EventId and OrganizerId.
 */
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.ValidationAttributes.Right
{
    public class ValidateAssignableRightScopeApiModel : ValidationAttribute
    {
        protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
        {
            // The cast expects an AssignableRightScopeApiModel; other types throw.
            var rightScope = (ApiModels.Right.AssignableRightScopeApiModel)value!;

            // Both ids set fails here and neither set fails below; only exactly one set reaches
            // Success.
            if(rightScope.EventId != null && rightScope.OrganizerId != null)
            {
                return new ValidationResult("EventId and OrganizerId cannot be set at the same time.");
            }

            if (rightScope.EventId is null && rightScope.OrganizerId is null)
            {
                return new ValidationResult("The EventId or the OrganizerId have to be set");
            }

            return ValidationResult.Success;
        }
    }
}

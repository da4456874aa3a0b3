/*
 * Accepts every FormToolControlOptionApiModel without checking any field; only the cast can fail,
 * throwing for a value of another type.
 */
using System.ComponentModel.DataAnnotations;

using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.ValidationAttributes.FormToolControlOption
{
    public class ValidateFormToolControlOptionApiModel : ValidationAttribute
    {
        protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
        {
            var model = (FormToolControlOptionApiModel)value!;

            return ValidationResult.Success;
        }
    }
}

/*
 * Declines a value whose string form contains any character Path.GetInvalidFileNameChars reports
 * for the running platform; null passes.
 */
using System.ComponentModel.DataAnnotations;
using System.IO;

namespace Prirerix.Common.ApiModels.ValidationAttributes
{
    public class ValidateFileName : ValidationAttribute
    {
        protected override ValidationResult? IsValid(object value,
            ValidationContext validationContext)
        {
            // This set differs by operating system, so the same name can pass on one and fail on
            // another.
            var invalidFileNameChars = Path.GetInvalidFileNameChars();

            if (value is not null && (value.ToString()!.IndexOfAny(invalidFileNameChars) != -1))
            {
                return new ValidationResult("Invalid characters in the filename.");
            }

            return ValidationResult.Success;
        }
    }
}

/*
 * Validates that a property holds an email address, or a semicolon-separated list of them when the
 * constructor flag is set, by checking each part with EmailValidator.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Utilities.Constants;

namespace Prirerix.Common.ApiModels.ValidationAttributes;

public class ValidateEmailAttribute : ValidationAttribute
{
    private readonly bool _allowMultipleEmails;

    public ValidateEmailAttribute(bool allowMultipleEmails = false)
    {
        _allowMultipleEmails = allowMultipleEmails;
    }

    protected override ValidationResult IsValid(object value, ValidationContext validationContext)
    {
        // Null, empty and whitespace-only values pass, so pair this with Required where a value is
        // needed.
        if (value == null || string.IsNullOrWhiteSpace(value.ToString()))
        {
            return ValidationResult.Success;
        }
        
        var splitValues = _allowMultipleEmails
            ? value.ToString().Split(';')
            : new[] { value.ToString() };

        foreach (var splitValue in splitValues)
        {
            // The first part that fails stops the loop, and the whole value is rejected.
            if (splitValue == null || !EmailValidator.IsValidEmail(splitValue.ToString()))
            {
                return new ValidationResult("Invalid email.");
            }
        }

        return ValidationResult.Success;
    }
}

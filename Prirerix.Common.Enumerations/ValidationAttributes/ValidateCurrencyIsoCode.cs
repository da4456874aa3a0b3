/*
 * Accepts a missing or blank value and otherwise requires the value's string form to convert to a
 * currency enum, returning a resource message when it does not.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Enumerations.Extensions;
using Prirerix.Common.Enumerations.Resources.CurrencyEnumDescriptions;

namespace Prirerix.Common.Enumerations.ValidationAttributes
{
    public class ValidateCurrencyIsoCode : ValidationAttribute
    {
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            // Whitespace-only input such as "  " counts as blank and passes; the untrimmed string
            // is what gets parsed below.
            if (value == null || value.ToString().Trim() == string.Empty)
            {
                return ValidationResult.Success;
            }

            if (!CurrencyEnumExtension.TryToCurrencyEnum(value.ToString(), out var currencyEnum))
            {
                return new ValidationResult(CurrencyEnumDescriptions.InvalidCurrency);
            }

            return ValidationResult.Success;
        }
    }
}

/*
 * Rejects a CurrencyConversionApiModel whose source and target currencies are equal; any other
 * pair passes.
 */
using System.ComponentModel.DataAnnotations;

using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.ValidationAttributes.CurrencyConversion
{
    public class ValidateCurrencyConversionApiModel : ValidationAttribute
    {
        protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
        {
            // The value must be a CurrencyConversionApiModel; any other type makes this cast
            // throw.
            var model = (CurrencyConversionApiModel)value!;

            if(model.CurrencyFrom == model.CurrencyTo)
            {
                return new ValidationResult("CurrencyFrom and CurrencyTo can't have the same value.");
            }

            return ValidationResult.Success;
        }
    }
}

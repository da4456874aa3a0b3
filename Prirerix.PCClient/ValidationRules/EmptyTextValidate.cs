/*
 * Validation rule that fails on null or empty text with the localized InvalidText message;
 * whitespace-only text passes, and a non-string value throws at the cast.
 */
using System.Globalization;
using System.Windows.Controls;

namespace Prirerix.PCClient.ValidationRules
{
    public class EmptyTextValidate : ValidationRule 
    {

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            if (string.IsNullOrEmpty((string)value))
            {
                return new ValidationResult(false, ValidationMessage.GetMessage("InvalidText"));
            }
            return ValidationResult.ValidResult;
        }
    }
}

/*
 * Validation rule that fails when the value is null or its text form is empty or whitespace; the
 * message is a fixed English string, not a resource lookup.
 */
using System.Globalization;
using System.Windows.Controls;

namespace Prirerix.PCClient.ValidationRules
{
    public class EmptySelectionValidate : ValidationRule
    {
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            if (value == null || string.IsNullOrWhiteSpace(value.ToString()))
            {
                return new ValidationResult(false, "Selection is required.");
            }

            return ValidationResult.ValidResult;
        }
    }
}

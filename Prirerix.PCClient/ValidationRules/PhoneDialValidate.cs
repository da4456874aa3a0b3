/*
 * Validation rule for a dialling prefix: non-empty text must contain a plus sign followed by
 * digits, and empty input passes unless isRequired is set.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Controls;

namespace Prirerix.PCClient.ValidationRules
{

    public class PhoneDialValidate : ValidationRule
    {
        public bool isRequired { get; set; }
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            if (!string.IsNullOrEmpty((string)value))
            {
                // The pattern is not anchored, so any text that contains a plus and at least one
                // digit passes, for example "+4" or "x+4912".
                if (!Regex.IsMatch((string)value, @"\+\d{1,3}"))
                {
                    return new ValidationResult(false, ValidationMessage.GetMessage("InvalidPhoneDial"));
                }
                return ValidationResult.ValidResult;
            }
            else
            {
                if (isRequired)
                {
                    return new ValidationResult(false, ValidationMessage.GetMessage("InvalidPhoneDial"));
                }
                else
                {
                    return ValidationResult.ValidResult;
                }
            }
        }
    }
}

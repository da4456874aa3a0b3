/*
 * Validation rule that checks non-empty text against an address pattern and lets empty input pass
 * unless isRequired is set.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Controls;

namespace Prirerix.PCClient.ValidationRules
{

    public class EmailValidate : ValidationRule 
    {
        public bool isRequired { get; set; }
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // The value is cast to string, so a non-string value throws instead of failing
            // validation.
            if (!string.IsNullOrEmpty((string)value))
            {
                if (!Regex.IsMatch((string)value, @"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,3})+)$"))
                {
                    return new ValidationResult(false, ValidationMessage.GetMessage("InvalidEmail"));
                }                
                return ValidationResult.ValidResult;
            }
            else
            {
                if (isRequired)
                {
                    return new ValidationResult(false, ValidationMessage.GetMessage("InvalidEmail"));
                }
                else
                {
                    return ValidationResult.ValidResult;
                }
            }
        }
    }
}

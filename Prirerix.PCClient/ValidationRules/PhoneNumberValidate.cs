/*
 * Validation rule that accepts non-empty text only if it parses as a long, with empty input
 * passing unless isRequired is set.
 */
using System.Globalization;
using System.Windows.Controls;

namespace Prirerix.PCClient.ValidationRules
{
    public class PhoneNumberValidate : ValidationRule 
    {
        public bool isRequired { get; set; }
        /// <summary>
        /// The number must fit into a long (up to 18 digits always pass). A leading sign is
        /// accepted.
        /// </summary>
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            if (!string.IsNullOrEmpty((string)value))
            {
                long res;
                // Parsing uses the current culture with the default integer style. Leading or
                // trailing spaces are accepted, but spaces, dashes or parentheses inside the
                // number make it fail.
                if(!long.TryParse(value.ToString(), out res))
                {
                    return new ValidationResult(false, ValidationMessage.GetMessage("InvalidPhoneNumber"));
                }                
                return ValidationResult.ValidResult;
            }
            else
            {
                if (isRequired)
                {
                    return new ValidationResult(false, ValidationMessage.GetMessage("InvalidPhoneNumber"));
                }
                else
                {
                    return ValidationResult.ValidResult;
                }
            }
        }
    }
}

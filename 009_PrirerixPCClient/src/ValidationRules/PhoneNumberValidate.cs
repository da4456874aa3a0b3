using System.Globalization;
using System.Windows.Controls;

namespace Prirerix.PCClient.ValidationRules
{
    public class PhoneNumberValidate : ValidationRule 
    {
        public bool isRequired { get; set; }
        /// <summary>
        /// The number must fit into an int, so more than ten digits, or numbers above 2147483647,
        /// fail. A leading sign is accepted.
        /// </summary>
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            if (!string.IsNullOrEmpty((string)value))
            {
                int res;
                if(!int.TryParse(value.ToString(), out res))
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

/*
 * WPF validation rule that accepts day.month.four-digit-year text with dots, parsed with the
 * invariant culture, and treats a null value as valid unless isRequired is set.
 */
using System;
using System.Globalization;
using System.Windows.Controls;

namespace Prirerix.PCClient.ValidationRules
{

    public class DateTimeValidate : ValidationRule
    {
        public bool isRequired { get; set; }
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            if (value != null)
            {
                string[] formats = { "dd.MM.yyyy", "d.M.yyyy", "dd.M.yyyy" };
                DateTime res;
                // The whole text must match one of the three patterns. An empty string is not
                // null, so it reaches this parse and fails even when isRequired is false.
                if (!DateTime.TryParseExact(value.ToString(), formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out res))
                {
                    return new ValidationResult(false, ValidationMessage.GetMessage("InvalidDate"));
                }
                return ValidationResult.ValidResult;
            }
            else
            {
                if (isRequired)
                {
                    return new ValidationResult(false, ValidationMessage.GetMessage("InvalidDate"));
                }
                else
                {
                    return ValidationResult.ValidResult;
                }
            }
        }
    }
}

/*
 * Validation rule that accepts empty input unless isRequired is set, and otherwise requires text
 * that parses as an Int32 between minValue and maxValue inclusive.
 */
using System;
using System.Globalization;
using System.Windows.Controls;

namespace Prirerix.PCClient.ValidationRules
{

    public class IntegerValidate : ValidationRule
    {
        public bool isRequired { get; set; }
        /// <summary>
        /// minValue and maxValue default to 0, so unless both are set only "0" passes. With 1 and
        /// 10, "10" passes and "11" fails.
        /// </summary>
        public int minValue { get; set; }
        public int maxValue { get; set; }
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            var stringValue = (String)value;
            if ( !String.IsNullOrEmpty(stringValue))
            {
                int result;
                // Parsing uses the current culture and the default integer style, and text beyond
                // the Int32 range fails here with the same message.
                if(!Int32.TryParse(stringValue, out result))
                {
                    return new ValidationResult(false, ValidationMessage.GetMessage("InvalidNumber"));
                }
                if(result > maxValue || result < minValue)
                {
                    return new ValidationResult(false, ValidationMessage.GetMessage("InvalidNumber"));
                }
                return ValidationResult.ValidResult;
            }
            else
            {
                if (isRequired)
                {
                    return new ValidationResult(false, ValidationMessage.GetMessage("InvalidNumber"));
                }
                else
                {
                    return ValidationResult.ValidResult;
                }
            }
        }
    }
}

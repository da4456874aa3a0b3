/*
 * Lets a null value pass but rejects a blank string or one whose string form does not convert to a
 * language enum, returning a resource message.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Enumerations.Extensions;
using Prirerix.Common.Enumerations.Resources.LanguageCodeEnumDescriptions;

namespace Prirerix.Common.Enumerations.ValidationAttributes
{
    public class ValidateLanguageCode : RequiredAttribute
    {
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            // The base type is RequiredAttribute, but this override makes null pass rather than
            // fail.
            if (value == null)
            {
                return ValidationResult.Success;
            }

            // Unlike null, "" or "  " fails here with the same invalid-code message as an unknown
            // code.
            if (value.ToString().Trim() == string.Empty 
                || !LanguageEnumExtensions.TryToLanguageEnum(value.ToString(), out var languageEnum))
            {
                return new ValidationResult(LanguageCodeEnumDescriptions.InvalidLanguageCode);
            }
            return ValidationResult.Success;
        }

    }
}

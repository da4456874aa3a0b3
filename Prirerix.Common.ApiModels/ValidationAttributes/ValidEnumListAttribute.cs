using System;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Prirerix.Common.ApiModels.ValidationAttributes
{
    /// <summary>
    /// Validation attribute to ensure all values in a list are valid members of a specified enum-Type
    /// </summary>
    public class ValidEnumListAttribute : ValidationAttribute
    {
        private readonly Type _enumType;

        /// <summary>
        /// Initializes a new instance of the <see cref="ValidEnumListAttribute"/> class.
        /// </summary>
        /// <param name="enumType">The enum type to validate against.</param>
        public ValidEnumListAttribute(Type enumType)
        {
            // The check runs when the attribute is created, so a non-enum type fails at the point
            // where validation attributes are read.
            if (!enumType.IsEnum)
            {
                throw new ArgumentException("Type must be an enumeration.");
            }

            _enumType = enumType;
        }

        protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
        {
            var list = value as IList;
            // Null or a non-IList value fails, so this attribute also acts as Required. An empty
            // list passes. Enum.IsDefined throws if an item's type does not match the enum or its
            // underlying type.
            if (list == null || !list.Cast<object>().All(item => Enum.IsDefined(_enumType!, item)))
            {
                return new ValidationResult("One or more values are invalid.");
            }

            return ValidationResult.Success;
        }
    }

}

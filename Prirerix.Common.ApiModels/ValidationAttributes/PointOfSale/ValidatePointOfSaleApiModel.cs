/*
 * Requires a point of sale update to give latitude and longitude together or to leave both empty.
 */
using System.ComponentModel.DataAnnotations;

using Prirerix.Common.ApiModels.PointOfSale;

namespace Prirerix.Common.ApiModels.ValidationAttributes.PointOfSale
{
    public class ValidatePointOfSaleApiModel : ValidationAttribute
    {
        protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
        {
            // A missing model is reported as a validation error instead of reaching the cast.
            if (value == null)
            {
                return new ValidationResult("^PointOfSaleApiModel not valid.");
            }

            var pos = (PointOfSaleUpdateApiModel)value!;

            // Exactly one coordinate set fails; both set or both null passes.
            if ((pos.Latitude != null && pos.Longitude == null) ||
                (pos.Latitude == null && pos.Longitude != null))
            {
                return new ValidationResult("Expected both longitude and latitude to be set or to null, only one was set.");
            }

            return ValidationResult.Success;
        }
    }
}

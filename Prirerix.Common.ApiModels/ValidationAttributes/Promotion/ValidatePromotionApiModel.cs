/*
 * Checks a promotion's ticket limits and flags for combinations that contradict each other,
 * returning the first rule that fails.
 */
using System.ComponentModel.DataAnnotations;

using Prirerix.Common.ApiModels.Promotion;

namespace Prirerix.Common.ApiModels.ValidationAttributes.Promotion
{
    public class ValidatePromotionApiModel : ValidationAttribute
    {
        protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
        {
            var promotion = (PromotionApiModel)value!;

            // TotalPromoTickets and MaxDiscountedTicketsPerOrder come as a pair: both null or both
            // set.
            if ((promotion.MaxDiscountedTicketsPerOrder != null && promotion.TotalPromoTickets == null) ||
                (promotion.MaxDiscountedTicketsPerOrder == null && promotion.TotalPromoTickets != null))
            {
                return new ValidationResult("You have to set both \"TotalPromoTickets\" and \"MaxDiscountedTicketsPerOrder\".");
            }

            if(promotion.MaxDiscountedTicketsPerOrder != null && promotion.TotalPromoTickets != null)
            {
                // For example, 10 total with 4 per order passes, 4 total with 10 per order fails,
                // and equal values pass.
                if(promotion.TotalPromoTickets < promotion.MaxDiscountedTicketsPerOrder)
                {
                    return new ValidationResult("\"TotalPromoTickets\" has to be greater or equal than \"MaxDiscountedTicketsPerOrder\".");
                }
            }

            // IsDiscount and IsDiscountInPercentage may not both be true; both false passes.
            if(promotion.IsDiscount && promotion.IsDiscountInPercentage)
            {
                return new ValidationResult("The discount is in price or in percentage.");
            }

            // A voucher is accepted only when OrderLevel is true.
            if(promotion.IsVoucher && !promotion.OrderLevel)
            {
                return new ValidationResult("A voucher must be defined in an order level basis.");
            }

            return ValidationResult.Success;
        }
    }
}

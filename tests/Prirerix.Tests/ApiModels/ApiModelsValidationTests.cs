/*
 * Checks that a promotion marked as a voucher passes data-annotation validation while it is
 * order-level and fails with the voucher message once it is not.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Promotion;

namespace Prirerix.Tests.ApiModels;

public class ApiModelsValidationTests
{
    [Fact]
    public void PromotionValidation_VoucherMustBeOrderLevel()
    {
        var promotion = new PromotionViewApiModel { Id = 1, OrganizerId = 1, IsVoucher = true, OrderLevel = true };
        Assert.True(Validator.TryValidateObject(promotion, new ValidationContext(promotion), null, true));

        promotion.OrderLevel = false;
        var results = new List<ValidationResult>();
        // The last argument makes the validator check every annotated property, and Single asserts
        // that exactly one error is reported.
        Assert.False(Validator.TryValidateObject(promotion, new ValidationContext(promotion), results, true));
        Assert.Equal("A voucher must be defined in an order level basis.", results.Single().ErrorMessage);
    }
}

/*
 * Copies a delivery and payment fee rule from the API model onto the local DeliveryPaymentFee,
 * field by field. Id is included, so the row keeps the server's key, and its organizer, event,
 * country, currency and method scope are overwritten with it.
 */
namespace Prirerix.PCClient.Models.Extensions;

public static class DeliveryPaymentFeeExtensions
{
    /// <summary>
    /// Copies the values the API model carries onto the local DeliveryPaymentFee.
    /// </summary>
    public static void MapDeliveryPaymentFeeApiModel(this DeliveryPaymentFee deliveryPaymentFee, Prirerix.Common.ApiModels.DeliveryPaymentFee.DeliveryPaymentFeeApiModel deliveryPaymentFeeApiModel)
    {
        deliveryPaymentFee.Id = deliveryPaymentFeeApiModel.Id;
        deliveryPaymentFee.OrganizerId = deliveryPaymentFeeApiModel.OrganizerId;
        deliveryPaymentFee.EventId = deliveryPaymentFeeApiModel.EventId;
        // The API field Country is stored under the name CountryCode.
        deliveryPaymentFee.CountryCode = deliveryPaymentFeeApiModel.Country;
        deliveryPaymentFee.Currency = deliveryPaymentFeeApiModel.Currency;
        // Price and CostPercentage are both copied as given; nothing here combines them into a
        // fee.
        deliveryPaymentFee.Price = deliveryPaymentFeeApiModel.Price;
        deliveryPaymentFee.CostPercentage = deliveryPaymentFeeApiModel.CostPercentage;
        deliveryPaymentFee.PaymentMethodId = deliveryPaymentFeeApiModel.PaymentMethodId;
        deliveryPaymentFee.DeliveryMethodId = deliveryPaymentFeeApiModel.DeliveryMethodId;
    }
}

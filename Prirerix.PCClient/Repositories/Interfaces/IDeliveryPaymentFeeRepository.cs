/*
 * Declares delivery payment fee storage with single and batch insert and update, a dictionary read
 * by ids, and a default lookup.
 */
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces;

public interface IDeliveryPaymentFeeRepository : IPcClientRepository
{
    void InsertDeliveryPaymentFees(IList<DeliveryPaymentFee> deliveryPaymentFees);

    void UpdateDeliveryPaymentFees(IList<DeliveryPaymentFee> deliveryPaymentFees);

    void InsertDeliveryPaymentFee(DeliveryPaymentFee deliveryPaymentFee);

    void UpdateDeliveryPaymentFee(DeliveryPaymentFee deliveryPaymentFee);

    IDictionary<int, DeliveryPaymentFee> GetDeliveryPaymentFeesByIds(IList<int> ids);

    /// <summary>
    /// The payment method id, delivery method id and currency are required. The event ids and
    /// country ISO code are optional and default to null, and the result may be null.
    /// </summary>
    DeliveryPaymentFee? GetDefault(int paymentMethodId, int deliveryMethodId, string currency,
        IList<int>? eventIds = null, string? countryIsoCode = null);
}

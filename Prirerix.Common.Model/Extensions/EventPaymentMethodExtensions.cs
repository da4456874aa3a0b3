/*
 * Copies an EventPaymentMethod's identifier, EventId and PaymentMethodId onto another instance;
 * EventExtensions.Copy calls it for each element when rebuilding an event's payment-method list.
 */
using Prirerix.Common.Enumerations;
using Prirerix.Common.Enumerations.Extensions;

namespace Prirerix.Common.Model.Extensions
{
    public static class EventPaymentMethodExtensions
    {
        public static void Copy(this EventPaymentMethod toEventPaymentMethod, EventPaymentMethod fromEventPaymentMethod)
        {
            toEventPaymentMethod.Id = fromEventPaymentMethod.Id;
            toEventPaymentMethod.EventId = fromEventPaymentMethod.EventId;
            toEventPaymentMethod.PaymentMethodId = fromEventPaymentMethod.PaymentMethodId;
        }

    }
}

/*
 * Wraps a list of payment methods returned as one object.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.PaymentMethod
{
    public class PaymentMethodsApiModel
    {
        public IList<PaymentMethodApiModel> PaymentMethods { get; set; }
    }
}

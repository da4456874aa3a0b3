/*
 * Wraps a list of payment method groups returned as one object.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.PaymentMethodGroup
{
    public class PaymentMethodGroupsApiModel
    {
        public IList<PaymentMethodGroupApiModel> PaymentMethodGroups { get; set; }
    }
}

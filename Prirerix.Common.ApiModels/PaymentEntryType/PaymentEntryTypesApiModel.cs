/*
 * Wraps a list of payment entry types returned as one object.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.PaymentEntryType
{
    public class PaymentEntryTypesApiModel
    {
        public IList<PaymentEntryTypeApiModel> PaymentEntryTypes { get; set; }
    }
}

/*
 * Wraps a list of payment reminder start types returned as one object.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.PaymentReminderStartType
{
    public class PaymentReminderStartTypesApiModel
    {
        public IList<PaymentReminderStartTypeApiModel> PaymentReminderStartTypes { get; set; }
    }
}

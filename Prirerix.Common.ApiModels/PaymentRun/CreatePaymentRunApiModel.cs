/*
 * Request to create a payment run: the base payment run fields plus a list of organizer account
 * transaction ids, which carries no validation attribute.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Enumerations;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Enumerations.ValidationAttributes;

namespace Prirerix.Common.ApiModels.PaymentRun
{
    public class CreatePaymentRunApiModel : Base.PaymentRunApiModel
    {
        public IList<int> OrganizerAccountTransactionIds { get; set; }
    }
}

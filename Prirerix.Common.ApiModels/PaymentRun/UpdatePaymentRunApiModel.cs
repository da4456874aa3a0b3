/*
 * Request to change a payment run found by Id, which must be at least 1, together with a list of
 * organizer account transaction ids that has no validation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Enumerations.ValidationAttributes;
using Prirerix.Common.Enumerations;

namespace Prirerix.Common.ApiModels.PaymentRun
{
    public class UpdatePaymentRunApiModel : Base.PaymentRunApiModel
    {
        [Required]
        [Range(1, int.MaxValue)]
        public int Id { get; set; }

        public IList<int> OrganizerAccountTransactionIds { get; set; }
    }
}

/*
 * Payment as returned: the base class holds the payment data, and this class adds the id and the
 * creation and modification details.
 */
using System;
using SystemModels = System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.Payment
{
    public class PaymentApiModel : Base.PaymentApiModel
    {
        public int Id { get; set; }

        public DateTime? DateCreated { get; set; }

        public DateTime? DateModified { get; set; }

        public int? ModifiedBy { get; set; }

        public PaymentApiModel()
        {

        }

        /// <summary>
        /// The base constructor copies its fields first, then these four are taken from the same
        /// entity.
        /// </summary>
        public PaymentApiModel(Model.Payment payment) : base(payment)
        {
            Id = payment.Id;
            DateCreated = payment.DateCreated;
            DateModified = payment.DateModified;
            ModifiedBy = payment.ModifiedBy;
        }
    }
}

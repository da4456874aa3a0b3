/*
 * Stored payment run as sent out: the base fields plus an Id that must be at least 1.
 */
using System;
using Prirerix.Common.ApiModels.Address;
using Prirerix.Common.Model;
using Prirerix.Common.Utilities.ValidationAttributes;
using System.ComponentModel.DataAnnotations;


namespace Prirerix.Common.ApiModels.PaymentRun
{
    public class PaymentRunApiModel : Base.PaymentRunApiModel
    {
        [Required]
        [Range(1, int.MaxValue)]
        public int Id { get; set; }

        #region Ctor

        public PaymentRunApiModel() { }

        /// <summary>
        /// The base constructor copies the shared fields first, then Id is set.
        /// </summary>
        public PaymentRunApiModel(Model.PaymentRun paymentRun) : base(paymentRun)
        {
            Id = paymentRun.Id;
        }

        #endregion
    }
}

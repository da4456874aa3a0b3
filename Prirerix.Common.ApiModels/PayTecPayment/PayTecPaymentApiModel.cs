/*
 * Carries one PayTec payment tied to an order, with length limits on its text fields, and can be
 * filled from a Model.PaytecPayment entity.
 */
using System;

using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Enumerations;

namespace Prirerix.Common.ApiModels.PayTecPayment
{
    public class PayTecPaymentApiModel
    {
        /// <summary>
        /// An OrderId of 0 or less fails Range.
        /// </summary>
        [Range(1, Int32.MaxValue)]
        public int OrderId { get; set; }

        [MaxLength(20)]
        public string TransactionReferenceNumber { get; set; }

        [MaxLength(15)]
        public string TerminalId { get; set; }

        [MaxLength(20)]
        public string Brand { get; set; }

        public decimal Amount { get; set; }

        /// <summary>
        /// Timestamp is a non-nullable DateTime, so an unset value is DateTime.MinValue.
        /// </summary>
        public DateTime Timestamp { get; set; }

        [MaxLength(20)]
        public string SequenceNumber { get; set; }

        #region Ctor

        public PayTecPaymentApiModel()
        {

        }

        /// <summary>
        /// Copies seven fields one to one; a null payTecPayment throws NullReferenceException at
        /// the first read.
        /// </summary>
        public PayTecPaymentApiModel(Model.PaytecPayment payTecPayment)
        {
            OrderId = payTecPayment.OrderId;
            TransactionReferenceNumber = payTecPayment.TransactionReferenceNumber;
            TerminalId = payTecPayment.TerminalId;
            Brand = payTecPayment.Brand;
            Amount = payTecPayment.Amount;
            Timestamp = payTecPayment.Timestamp;
            SequenceNumber = payTecPayment.SequenceNumber;
        }

        #endregion
    }
}

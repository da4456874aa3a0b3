/*
 * Request body for recording a payment with amount, dates, currency, method, entry type, reference
 * and an optional remark.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.Payment
{
    public class InsertPaymentApiModel
    {
        /// <summary>
        /// Required never fails on the value-type fields, since an omitted one holds its default
        /// rather than null; only Currency and ReferenceNumber fail it, when null or empty.
        /// </summary>
        [Required]
        public decimal Amount { get; set; }

        [Required]
        public DateTime IssueDate { get; set; }

        [Required]
        public DateTime BookingDate { get; set; }

        [Required]
        public DateTime ValueDate { get; set; }

        [Required]
        public string Currency { get; set; }

        [Required]
        public int PaymentMethod { get; set; }

        [Required]
        public int TypeOfEntry { get; set; }

        [Required]
        public string ReferenceNumber { get; set; }

        public string Remark { get; set; }
    }
}

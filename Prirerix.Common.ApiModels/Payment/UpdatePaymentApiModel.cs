/*
 * Request to change a payment found by Id; every other field is nullable or a string, so any of
 * them may be omitted.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.Payment
{
    [Serializable]
    public class UpdatePaymentApiModel
    {
        /// <summary>
        /// Required adds nothing to an int; Range rejects the default 0 and negatives.
        /// </summary>
        [Required]
        [Range(1, int.MaxValue)]
        public int Id { get; set; }

        public decimal? Amount { get; set; }

        public DateTime? IssueDate { get; set; }

        public DateTime? BookingDate { get; set; }

        public DateTime? ValueDate { get; set; }

        public string Currency { get; set; }

        public string PaybackName { get; set; }

        public string PaybackIban { get; set; }

        public int? PaybackStatus { get; set; }

        public decimal? DonatedAmount { get; set; }

        public string Remark { get; set; }
    }
}

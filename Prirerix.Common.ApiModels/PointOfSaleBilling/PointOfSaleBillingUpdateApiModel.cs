/*
 * Update request with the same fields as PointOfSaleBillingApiModel but no constructor from the
 * entity and no validation attributes, so any values, including Id 0, pass model validation.
 */
using System;

namespace Prirerix.Common.ApiModels.PointOfSaleBilling
{
    public class PointOfSaleBillingUpdateApiModel
    {
        #region Properties

        public int Id { get; set; }

        public int? InvoiceNr { get; set; }

        public int? PosId { get; set; }

        public string ReferenceNr { get; set; }

        public DateTime? Date { get; set; }

        public DateTime? FromDate { get; set; }

        public DateTime? ToDate { get; set; }

        public decimal? TotalGross { get; set; }

        public decimal? TotalNet { get; set; }

        public string InvoiceText { get; set; }

        /// <summary>
        /// MargeValue is a plain decimal, so a request that omits it carries 0, not null, unlike
        /// the nullable fields.
        /// </summary>
        public decimal MargeValue { get; set; }

        public double? Marge { get; set; }

        public decimal? VAT { get; set; }

        public DateTime? PrintedAt { get; set; }

        public bool? Canceled { get; set; }

        public DateTime? CancelDate { get; set; }

        public string Currency { get; set; }

        public int? GroupId { get; set; }

        public decimal? InsuranceCollected { get; set; }

        public decimal? ComissionOnInsurance { get; set; }

        #endregion
    }
}

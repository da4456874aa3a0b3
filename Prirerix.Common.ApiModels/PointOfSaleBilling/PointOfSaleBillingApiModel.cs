/*
 * Billing record of one point of sale for a date span, with totals, VAT, Marge values, print and
 * cancellation state, currency, group and insurance amounts. The parameterless constructor leaves
 * all fields at their defaults. The other constructor copies each of the twenty fields unchanged
 * from a Model.PointOfSaleBilling.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.PointOfSaleBilling
{
    public class PointOfSaleBillingApiModel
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
        /// MargeValue is the only amount that is not nullable, so it reads 0 rather than null when
        /// unset; Marge is a double, while the other amounts are decimal.
        /// </summary>
        public decimal MargeValue { get; set; }

        public double? Marge { get; set; }

        public decimal? VAT { get; set; }

        public DateTime? PrintedAt { get; set; }

        /// <summary>
        /// Canceled is a nullable bool, so it has three states: null, false and true.
        /// </summary>
        public bool? Canceled { get; set; }

        public DateTime? CancelDate { get; set; }

        public string Currency { get; set; }

        public int? GroupId { get; set; }

        public decimal? InsuranceCollected { get; set; }

        public decimal? ComissionOnInsurance { get; set; }

        #endregion

        #region Ctor

        public PointOfSaleBillingApiModel()
        {

        }
        
        /// <summary>
        /// A plain one-to-one copy with no rounding or conversion; a null argument throws
        /// NullReferenceException at the first assignment.
        /// </summary>
        public PointOfSaleBillingApiModel(Model.PointOfSaleBilling pointOfSaleBilling)
        {
            Id = pointOfSaleBilling.Id;
            InvoiceNr = pointOfSaleBilling.InvoiceNr;
            PosId = pointOfSaleBilling.PosId;
            ReferenceNr = pointOfSaleBilling.ReferenceNr;
            Date = pointOfSaleBilling.Date;
            FromDate = pointOfSaleBilling.FromDate;
            ToDate = pointOfSaleBilling.ToDate;
            TotalGross = pointOfSaleBilling.TotalGross;
            TotalNet = pointOfSaleBilling.TotalNet;
            InvoiceText = pointOfSaleBilling.InvoiceText;
            MargeValue = pointOfSaleBilling.MargeValue;
            Marge = pointOfSaleBilling.Marge;
            VAT = pointOfSaleBilling.VAT;
            PrintedAt = pointOfSaleBilling.PrintedAt;
            Canceled = pointOfSaleBilling.Canceled;
            CancelDate = pointOfSaleBilling.CancelDate;
            Currency = pointOfSaleBilling.Currency;
            GroupId = pointOfSaleBilling.GroupId;
            InsuranceCollected = pointOfSaleBilling.InsuranceCollected;
            ComissionOnInsurance = pointOfSaleBilling.ComissionOnInsurance;
        }

        #endregion
    }
}

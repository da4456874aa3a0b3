/*
 * Maps Model.PaymentRun to a transport model, copying its dates, total, mapping id, currency and
 * Freezed flag one to one; the empty constructor serves deserialization.
 */
using System;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.Base;

public class PaymentRunApiModel : BaseApiModel
{
    public DateTime? DateTransaction { get; set; }

    public decimal? TotalAmount { get; set; }

    public string MappingId { get; set; }

    public DateTime? DateCreated { get; set; }

    public DateTime? DateModified { get; set; }
    public string Currency { get; set; }

    public bool Freezed { get; set; }

    public PaymentRunApiModel() { }

    /// <summary>
    /// Every field is copied unchanged, so nullable dates and totals stay null when the run has
    /// none.
    /// </summary>
    public PaymentRunApiModel(Model.PaymentRun paymentRun)
    {
        DateTransaction = paymentRun.DateTransaction;
        TotalAmount = paymentRun.TotalAmount;
        MappingId = paymentRun.MappingId;
        DateCreated = paymentRun.DateCreated;
        DateModified = paymentRun.DateModified;
        Currency = paymentRun.Currency;
        Freezed = paymentRun.Freezed;
    }
}

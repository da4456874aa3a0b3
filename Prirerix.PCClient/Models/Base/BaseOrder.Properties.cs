/*
 * Holds the stored fields of an order as plain auto-properties with no logic or validation, as one
 * part of the partial BaseOrder class that derives from SyncModel and implements IOrder. Nothing
 * here computes or checks the amounts against each other, so totals, VAT and paid figures stay
 * consistent only if callers set them that way.
 */
using Prirerix.Common.Model.Interfaces;
using Prirerix.PCClient.Models.Base;

namespace Prirerix.PCClient.Models.Base;

public partial class BaseOrder : SyncModel, IOrder
{
    public int? OrganizerId { get; set; }
    /// <summary>
    /// Declared as a non-nullable string but never initialised here, so it stays null until
    /// assigned; the same holds for UserSession, Remark, Currency and ReferenceNumber.
    /// </summary>
    public string Abbreviation { get; set; }
    public string UserSession { get; set; }

    public bool IsCancelled { get; set; }

    public int? PaymentMethodId { get; set; }

    public decimal PaidAmount { get; set; }

    public decimal AmountToBePaid { get; set; }

    public string Remark { get; set; }
    public string Currency { get; set; }

    public decimal TotalPrice { get; set; }

    /// <summary>
    /// Nullable, unlike DeliverPaymentFee below, so an unset VAT is null rather than 0, and sums
    /// over these fields must handle null.
    /// </summary>
    public decimal? DeliverPaymentFeeVat { get; set; }

    public int OrderStatus { get; set; }

    public int PointOfSaleId { get; set; }

    /// <summary>
    /// Not initialised, so an order built without setting it carries DateTime.MinValue.
    /// </summary>
    public DateTime DateCreated { get; set; }

    public DateTime DateModified { get; set; }

    public bool IsCompleted { get; set; }

    public decimal? TotalInsuranceAmount { get; set; }

    public decimal? ClimatePartnerHandlingCost { get; set; }

    public decimal? ClimatePartnerAmountWithoutVat { get; set; }

    public decimal? ClimatePartnerVat { get; set; }

    public decimal? PrirerixClimatePartnerCosts { get; set; }

    public decimal? Total { get; set; }

    public decimal? VatOfAllTickets { get; set; }

    public decimal? TotalPosCharge { get; set; }

    public decimal? TotalPosChargeVat { get; set; }

    public decimal DeliverPaymentFee { get; set; }

    public string ReferenceNumber { get; set; }

    public int? DeliveryMethodId { get; set; }

    public string? AdditionalText1 { get; set; }

    public string? AdditionalText2 { get; set; }

    public string? AdditionalText3 { get; set; }

    public string? AdditionalText4 { get; set; }

    public string? AdditionalText5 { get; set; }

    public DateTime? CancelledDate { get; set; }

    public int? AffiliatePartnerId { get; set; }

    public bool IsPaid { get; set; }

    public string? PromotionCode { get; set; }

    public long? PromotionCodeId { get; set; }

    public decimal DiscountOrderPromotion { get; set; }

    public long? VoucherDetailId { get; set; }

    public decimal? VoucherAmount { get; set; }

    public decimal? PaidMoney { get; set; }

    public int InvoiceNr { get; set; }
}

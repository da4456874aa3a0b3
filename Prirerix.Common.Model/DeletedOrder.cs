/*
 * Deleted-order record with the invoice number, organizer, user and point of sale, creation and
 * modification dates, status flags and every amount that made up the order. Besides money it
 * carries delivery and payment choices, free texts, request details, promotion and checkout data,
 * and ids in outside services. It declares no navigation properties, so all links are plain ids.
 */
using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

[Serializable]
public class DeletedOrder : BaseEntity
{
    public int Id { get; set; }
    public int InvoiceNr { get; set; }
    public int? OrganizerId { get; set; }
    public int? UserId { get; set; }
    public int PointOfSaleId { get; set; }
    public DateTime DateCreated { get; set; }
    public DateTime DateModified { get; set; }
    public bool IsCompleted { get; set; }
    public bool IsCancelled { get; set; }
    public string Currency { get; set; }
    /// <summary>
    /// Insurance and climate-related amounts, certificate url, order id and return code are all
    /// optional and may be null.
    /// </summary>
    public decimal? TotalInsuranceAmount { get; set; }
    public decimal? ClimatePartnerHandlingCost { get; set; }
    public decimal? ClimatePartnerAmountWithoutVat { get; set; }
    public decimal? ClimatePartnerVat { get; set; }
    public decimal? PrirerixClimatePartnerCosts { get; set; }
    public string ClimatePartnerCertificateUrl { get; set; }
    public int? ClimatePartnerOrderId { get; set; }
    public int? ClimatePartnerReturnCode { get; set; }
    public int? PointOfSaleBillingId { get; set; }
    public int? TicketInsuranceExportId { get; set; }
    public int? BillingGroupId { get; set; }
    /// <summary>
    /// Totals and VAT parts are nullable, while DeliverPaymentFee is not, so that fee always has a
    /// value and is zero by default.
    /// </summary>
    public decimal? Total { get; set; }
    public decimal? VoucherAmount { get; set; }
    public decimal? VatOfAllTickets { get; set; }
    public decimal? TotalPosCharge { get; set; }
    public decimal? TotalPosChargeVat { get; set; }
    public decimal DeliverPaymentFee { get; set; }
    public decimal? DeliverPaymentFeeVat { get; set; }
    public string ReferenceNumber { get; set; }
    public int? DeliveryMethodId { get; set; }
    public int? PaymentMethodId { get; set; }
    /// <summary>
    /// Five fixed free-text slots instead of a collection.
    /// </summary>
    public string AdditionalText1 { get; set; }
    public string AdditionalText2 { get; set; }
    public string AdditionalText3 { get; set; }
    public string AdditionalText4 { get; set; }
    public string AdditionalText5 { get; set; }
    public string UserSession { get; set; }
    /// <summary>
    /// OrderStatus is a plain integer code kept apart from the IsCompleted, IsCancelled and IsPaid
    /// flags.
    /// </summary>
    public int OrderStatus { get; set; }
    public string Abbreviation { get; set; }
    public DateTime? CancelledDate { get; set; }
    public bool? AgreedOrganizerNewsletter { get; set; }
    public bool? SuppressEmail { get; set; }
    /// <summary>
    /// User agent, domain and IP address of the request that placed the order, all stored as text.
    /// </summary>
    public string UserAgent { get; set; }
    public string Domain { get; set; }
    public string IpAddress { get; set; }
    public int? AffiliatePartnerId { get; set; }
    public int? PingenDocumentId { get; set; }
    public DateTime? PingenDocumentCreatedOn { get; set; }
    public string PingenResponseJson { get; set; }
    public int? TotalCo2Emissions { get; set; }
    public string Remark { get; set; }
    /// <summary>
    /// Non-nullable counter, zero by default.
    /// </summary>
    public int RemainderCount { get; set; }
    /// <summary>
    /// PromotionCode keeps the entered text, PromotionCodeId an optional 64-bit reference, and
    /// DiscountOrderPromotion is never null.
    /// </summary>
    public string PromotionCode { get; set; }
    public long? PromotionCodeId { get; set; }
    public decimal DiscountOrderPromotion { get; set; }
    public bool IsPaid { get; set; }
    /// <summary>
    /// Nullable token, paired with three redirect urls for the success, error and cancel outcomes.
    /// </summary>
    public Guid? CheckoutToken { get; set; }
    public string CheckoutSuccessRedirectUrl { get; set; }
    public string CheckoutErrorRedirectUrl { get; set; }
    public string CheckoutCancelRedirectUrl { get; set; }
    public int? ModifiedBy { get; set; }
    public long? VoucherDetailId { get; set; }
    /// <summary>
    /// Ids in outside systems, stored as optional 64-bit numbers or as strings.
    /// </summary>
    public long? HubSpotDealId { get; set; }
    public decimal? PaidMoney { get; set; }
    public string ExperienceBankBookingId { get; set; }
    public string ExperienceBankMarketplaceId { get; set; }
    public string ExperienceBankMarketplaceBookingId { get; set; }
}

/*
 * Maps a buyer's order with its invoice number, owner ids, point of sale and amounts, and with
 * payment, delivery, checkout, insurance and external-service fields. Navigations lead to related
 * organizers, billing, promotion and payment records, and lists hold its tickets, customer orders,
 * communication logs and third-party logs. The class implements IOrder and exposes that
 * interface's TotalAmount as a public property. Most money fields are nullable decimals, so totals
 * over them need null handling.
 */
using System;
using System.Collections.Generic;
using Prirerix.Common.Model.Base;
using Prirerix.Common.Model.Interfaces;

namespace Prirerix.Common.Model;

/// <summary>
/// Order of a buyer: its tickets, amounts, payment and delivery. DeletedOrder keeps the same
/// columns for deleted orders.
/// </summary>
[Serializable]
public class Order : BaseEntity, IOrder
{
    public int Id { get; set; }
    public int InvoiceNr { get; set; }
    /// <summary>
    /// OrganizerId and UserId are both nullable, so an order can exist without either.
    /// </summary>
    public int? OrganizerId { get; set; }
    public int? UserId { get; set; }
    public int PointOfSaleId { get; set; }
    public DateTime DateCreated { get; set; }
    public DateTime DateModified { get; set; }
    /// <summary>
    /// IsCompleted, IsCancelled and IsPaid are independent bools beside the int OrderStatus, so
    /// nothing in the class keeps them consistent.
    /// </summary>
    public bool IsCompleted { get; set; }
    public bool IsCancelled { get; set; }
    public string Currency { get; set; }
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
    public decimal? Total { get; set; }
    public decimal? VoucherAmount { get; set; }
    public decimal? VatOfAllTickets { get; set; }
    public decimal? TotalPosCharge { get; set; }
    public decimal? TotalPosChargeVat { get; set; }
    /// <summary>
    /// DeliverPaymentFee and DiscountOrderPromotion are non-nullable and default to 0. The nullable
    /// amounts around them add up to null when any operand is null: for example, 10m +
    /// (decimal?)null yields null.
    /// </summary>
    public decimal DeliverPaymentFee { get; set; }
    public decimal? DeliverPaymentFeeVat { get; set; }
    public string ReferenceNumber { get; set; }
    public int? DeliveryMethodId { get; set; }
    public int? PaymentMethodId { get; set; }
    public string AdditionalText1 { get; set; }
    public string AdditionalText2 { get; set; }
    public string AdditionalText3 { get; set; }
    public string AdditionalText4 { get; set; }
    public string AdditionalText5 { get; set; }
    public string UserSession { get; set; }
    public int OrderStatus { get; set; }
    public string Abbreviation { get; set; }
    /// <summary>
    /// CancelledDate is nullable and is set apart from IsCancelled, so the two can disagree.
    /// </summary>
    public DateTime? CancelledDate { get; set; }
    public bool? AgreedOrganizerNewsletter { get; set; }
    public bool? SuppressEmail { get; set; }
    public string UserAgent { get; set; }
    public string Domain { get; set; }
    public string IpAddress { get; set; }
    public int? AffiliatePartnerId { get; set; }
    public int? PingenDocumentId { get; set; }
    public DateTime? PingenDocumentCreatedOn { get; set; }
    public string PingenResponseJson { get; set; }
    public int? TotalCo2Emissions { get; set; }
    public string Remark { get; set; }
    public int RemainderCount { get; set; }
    public string PromotionCode { get; set; }
    /// <summary>
    /// PromotionCode text and PromotionCodeId are stored side by side. The id is a long, so copying
    /// it into an int can overflow.
    /// </summary>
    public long? PromotionCodeId { get; set; }
    public decimal DiscountOrderPromotion { get; set; }
    public bool IsPaid { get; set; }
    public Guid? CheckoutToken { get; set; }
    public string CheckoutSuccessRedirectUrl { get; set; }
    public string CheckoutErrorRedirectUrl { get; set; }
    public string CheckoutCancelRedirectUrl { get; set; }
    public int? ModifiedBy { get; set; }
    public long? VoucherDetailId { get; set; }
    public long? HubSpotDealId { get; set; }
    public decimal? PaidMoney { get; set; }
    public string ExperienceBankBookingId { get; set; }
    public string ExperienceBankMarketplaceId { get; set; }
    public string ExperienceBankMarketplaceBookingId { get; set; }
    public string Tags { get; set; }
    public string InsuranceReferenceNumber { get; set; }
    /// <summary>
    /// UpdateInsurance is a nullable bool, so a test such as == true treats null as false.
    /// </summary>
    public bool? UpdateInsurance { get; set; }
    public virtual Organizer Organizer { get; set; }
    /// <summary>
    /// Organizer, OrganizerUser and AffiliatePartner are three separate navigations to the
    /// Organizer type, so each needs its own relationship mapping.
    /// </summary>
    public virtual Organizer OrganizerUser { get; set; }
    public virtual Organizer AffiliatePartner { get; set; }
    public virtual PointOfSale PointOfSale { get; set; }
    public virtual PaymentMethod PaymentMethod { get; set; }
    public virtual PointOfSaleBilling PointOfSaleBilling { get; set; }
    public virtual PromotionCode PromotionCodeModel { get; set; }
    public virtual PaytecPayment PaytecPayment { get; set; }
    /// <summary>
    /// The list navigations have no initializer, so on a new Order they stay null until something
    /// assigns them.
    /// </summary>
    public virtual IList<Ticket> Tickets { get; set; }
    public virtual IList<CustomerOrder> CustomerOrders { get; set; }
    public virtual IList<OrderCommunicationLog> OrderCommunicationLogs { get; set; }
    public virtual IList<ThirdPartyApplicationLog> ThirdPartyApplicationLogs { get; set; }

    /// <summary>
    /// The total of <see cref="IOrder.TotalAmount"/>, readable on the class itself.
    /// </summary>
    public decimal TotalAmount => ((IOrder)this).TotalAmount;
    /// <summary>
    /// OrderOption is a single reference, not a list, so the model holds at most one options row
    /// per order.
    /// </summary>
    public virtual OrderOption OrderOption { get; set; }
}

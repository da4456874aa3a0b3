/*
 * Holds a basket order taken at a point of sale: invoice number, buyer, payment method, amounts
 * and fees, status flags, creation and modification dates, five free-text fields, a promo code and
 * the tickets it contains.
 */
using System;
using System.Collections.Generic;
using Prirerix.Common.Model;
using Prirerix.PCClient.Models.Base;

namespace Prirerix.PCClient.Models.ShopBasket
{
    public class ShopBasketOrder : SyncModel, IBaseModel
    {
        public int InvoiceNumber { get; set; }
        public long? OrganizerBuyerId { get; set; }
        public string? Abbreviation { get; set; }
        public DateTime Date { get; set; }
        public bool IsCancelled { get; set; }
        public int? PaymentMethodId { get; set; }
        /// <summary>
        /// PaidAmount and AmountToBePaid are stored separately. Nothing here derives either one
        /// from the other or from TotalPrice.
        /// </summary>
        public decimal PaidAmount { get; set; }
        public decimal AmountToBePaid { get; set; }
        public string? Remark { get; set; }
        public string? Currency { get; set; }
        public decimal TotalPrice { get; set; }
        public decimal DeliverPaymentFeeVat { get; set; }
        public decimal OrderStatus { get; set; }
        public bool IsEditable { get; set; }
        public int PointOfSaleId { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateModified { get; set; }
        public bool IsCompleted { get; set; }

        /// <summary>
        /// The nullable totals may be null rather than 0, so any sum over them must handle null
        /// explicitly.
        /// </summary>
        public decimal? TotalInsuranceAmount { get; set; }

        //climate partners charges
        public decimal? ClimatePartnerHandlingCost { get; set; }
        public decimal? ClimatePartnerAmountWithoutVat { get; set; }
        public decimal? ClimatePartnerVat { get; set; }
        public decimal? PrirerixClimatePartnerCosts { get; set; }

        /// <summary>
        /// Total is nullable while TotalAmount is not. They are independent fields, and neither is
        /// computed from the ticket VAT, charge and fee parts around them.
        /// </summary>
        public decimal? Total { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal? VatOfAllTickets { get; set; }
        public decimal? TotalPosCharge { get; set; }
        public decimal? TotalPosChargeVat { get; set; }
        public decimal DeliverPaymentFee { get; set; }
        public string? ReferenceNumber { get; set; }
        public int? DeliveryMethodId { get; set; }
        public string? AdditionalText1 { get; set; }
        public string? AdditionalText2 { get; set; }
        public string? AdditionalText3 { get; set; }
        public string? AdditionalText4 { get; set; }
        public string? AdditionalText5 { get; set; }
        public string? PromoCode { get; set; }
        /// <summary>
        /// Nothing here keeps CancelledDate consistent with IsCancelled.
        /// </summary>
        public DateTime? CancelledDate { get; set; }
        public long? AffiliatePartnerId { get; set; }

        public virtual Organizer? OrganizerBuyer { get; set; }
        public virtual IList<Ticket>? Tickets { get; set; }
    }
}

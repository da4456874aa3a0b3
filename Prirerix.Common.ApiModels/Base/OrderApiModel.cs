/*
 * Carries an order's buyer, point of sale, status flags, price parts, fees, delivery and payment
 * choice, promotion and voucher data and tags through the API. Validation ranges keep most ids at
 * 1 or more and amounts non-negative, while nullable values pass when absent. The entity
 * constructor copies the Model.Order fields and adjusts a few on the way: the total is rounded for
 * the currency, two nullable amounts collapse to zero, and the semicolon-joined tag string becomes
 * an array.
 */
using Prirerix.Common.ApiModels.Base.Interfaces;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Extensions;
using Prirerix.Common.Model;
using System;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.Base
{
    public class OrderApiModel : BaseApiModel, IOrderApiModel
    {
        /// <summary>
        /// Null passes Range, so a missing buyer is allowed, but 0 or a negative id fails.
        /// </summary>
        [Range(1, int.MaxValue)]
        public int? OrganizerBuyerId { get; set; }

        public string Currency { get; set; }

        /// <summary>
        /// The int bounds limit these decimal amounts to 0 through int.MaxValue, so a negative
        /// value such as -1.50 fails validation.
        /// </summary>
        [Range(0, int.MaxValue)]
        public decimal TotalPrice { get; set; }

        [Range(1, int.MaxValue)]
        public virtual int PointOfSaleId { get; set; }

        public bool IsCompleted { get; set; }

        public bool IsCancelled { get; set; }

        [Range(0, int.MaxValue)]
        public decimal TotalInsuranceAmount { get; set; }

        /// <summary>
        /// This nullable amount and the ones that follow may stay null, which Range accepts; any
        /// set value must be non-negative.
        /// </summary>
        [Range(0, int.MaxValue)]
        public virtual decimal? ClimatePartnerHandlingCost { get; set; }

        [Range(0, int.MaxValue)]
        public virtual decimal? ClimatePartnerAmountWithoutVat { get; set; }

        [Range(0, int.MaxValue)]
        public virtual decimal? ClimatePartnerVat { get; set; }

        [Range(0, int.MaxValue)]
        public virtual decimal? PrirerixClimatePartnerCosts { get; set; }

        [Range(0, int.MaxValue)]
        public decimal? Total { get; set; }

        [Range(0, int.MaxValue)]
        public decimal? VatOfAllTickets { get; set; }

        [Range(0, int.MaxValue)]
        public virtual decimal? TotalPosCharge { get; set; }

        [Range(0, int.MaxValue)]
        public virtual decimal? TotalPosChargeVat { get; set; }

        [Range(0, int.MaxValue)]
        public decimal DeliverPaymentFee { get; set; }

        [Range(0, int.MaxValue)]
        public decimal DeliverPaymentFeeVat { get; set; }

        [EnumDataType(typeof(DeliveryMethodEnum))]
        public virtual int? DeliveryMethodId { get; set; }

        [EnumDataType(typeof(PaymentTypeEnum))]
        public virtual int? PaymentMethodId { get; set; }

        public virtual string UserSession { get; set; }

        public string AdditionalText1 { get; set; }

        public string AdditionalText2 { get; set; }

        public string AdditionalText3 { get; set; }

        public string AdditionalText4 { get; set; }

        public string AdditionalText5 { get; set; }

        public string PromoCode { get; set; }

        public int OrderStatus { get; set; }

        public string Abbreviation { get; set; }
        
        /// <summary>
        /// Unlike PointOfSaleId, OrganizerBuyerId and ModifiedBy, which start at 1, this id accepts
        /// 0.
        /// </summary>
        [Range(0, int.MaxValue)]
        public virtual int? AffiliatePartnerId { get; set; }

        public string Remark { get; set; }

        public string PromotionCode { get; set; }

        public virtual Int64? PromotionCodeId { get; set; }

        public decimal DiscountOrderPromotion { get; set; }

        public virtual bool? SuppressEmail { get; set; }

        [Range(1, int.MaxValue)]
        public int? ModifiedBy { get; set; }

        public virtual Int64? VoucherDetailId { get; set; }

        public decimal? VoucherAmount { get; set; }

        /// <summary>
        /// Held as an array here but read from the entity as one semicolon-separated string, as the
        /// constructor shows.
        /// </summary>
        public string[] Tags { get; set; }

        #region Constructors

        public OrderApiModel()
        {
        }

        /// <summary>
        /// The order must be non-null, because every line below dereferences it.
        /// </summary>
        public OrderApiModel(Model.Order order)
        {
            // The entity's UserId is what becomes OrganizerBuyerId.
            OrganizerBuyerId = order.UserId;
            // TotalAmount is passed through RoundByCurrency with the order's currency, so
            // TotalPrice can differ from the stored amount, while Total below is copied as stored.
            TotalPrice = order.TotalAmount.RoundByCurrency(order.Currency);
            UserSession = order.UserSession;
            Currency = order.Currency;
            PointOfSaleId = order.PointOfSaleId;
            IsCompleted = order.IsCompleted;
            IsCancelled = order.IsCancelled;
            // A null insurance amount becomes 0 here because this property is not nullable;
            // DeliverPaymentFeeVat below is handled the same way.
            TotalInsuranceAmount = order.TotalInsuranceAmount.GetValueOrDefault();
            ClimatePartnerHandlingCost = order.ClimatePartnerHandlingCost;
            ClimatePartnerAmountWithoutVat = order.ClimatePartnerAmountWithoutVat;
            ClimatePartnerVat = order.ClimatePartnerVat;
            PrirerixClimatePartnerCosts = order.PrirerixClimatePartnerCosts;
            Total = order.Total;
            VatOfAllTickets = order.VatOfAllTickets;
            TotalPosCharge = order.TotalPosCharge;
            TotalPosChargeVat = order.TotalPosChargeVat;
            DeliverPaymentFee = order.DeliverPaymentFee;
            DeliverPaymentFeeVat = order.DeliverPaymentFeeVat.GetValueOrDefault();
            DeliveryMethodId = order.DeliveryMethodId;
            PaymentMethodId = order.PaymentMethodId;
            AdditionalText1 = order.AdditionalText1;
            AdditionalText2 = order.AdditionalText2;
            AdditionalText3 = order.AdditionalText3;
            AdditionalText4 = order.AdditionalText4;
            AdditionalText5 = order.AdditionalText5;
            OrderStatus = order.OrderStatus;
            Abbreviation = order.Abbreviation;
            AffiliatePartnerId = order.AffiliatePartnerId;
            PromotionCode = order.PromotionCode;
            PromotionCodeId = order.PromotionCodeId;
            DiscountOrderPromotion = order.DiscountOrderPromotion;
            Remark = order.Remark;
            SuppressEmail = order.SuppressEmail;
            ModifiedBy = order.ModifiedBy;
            VoucherAmount = order.VoucherAmount;
            VoucherDetailId = order.VoucherDetailId;
            // Tags stays null when the entity holds null or an empty string. Otherwise Split keeps
            // empty pieces, so "vip;;press" gives three entries with an empty middle one, and a
            // single tag with no separator gives a one-element array.
            if (!string.IsNullOrEmpty(order.Tags))
            {
                Tags = order.Tags.Split(';');
            }

        }

        #endregion
    }
}

/*
 * Lists the fields of an order as read-write properties: the buyer and point of sale, completion
 * and cancellation flags, totals with their VAT parts, insurance and climate amounts, fees,
 * delivery and payment choices, five free-text slots, and promotion and voucher references.
 */
using Prirerix.Common.Enumerations;


namespace Prirerix.Common.ApiModels.Base.Interfaces;

public interface IOrderApiModel
{
    int? OrganizerBuyerId { get; set; }
    string Currency { get; set; }

    /// <summary>
    /// TotalPrice, TotalInsuranceAmount and the delivery/payment fee pair are non-nullable decimals
    /// and so always hold a number, while Total and the charge and VAT amounts may be null.
    /// </summary>
    decimal TotalPrice { get; set; }

    int PointOfSaleId { get; set; }

    bool IsCompleted { get; set; }

    bool IsCancelled { get; set; }

    decimal TotalInsuranceAmount { get; set; }

    decimal? ClimatePartnerHandlingCost { get; set; }

    decimal? ClimatePartnerAmountWithoutVat { get; set; }

    decimal? ClimatePartnerVat { get; set; }

    decimal? PrirerixClimatePartnerCosts { get; set; }

    decimal? Total { get; set; }

    decimal? VatOfAllTickets { get; set; }

    decimal? TotalPosCharge { get; set; }

    decimal? TotalPosChargeVat { get; set; }

    decimal DeliverPaymentFee { get; set; }

    decimal DeliverPaymentFeeVat { get; set; }

    int? DeliveryMethodId { get; set; }

    int? PaymentMethodId { get; set; }

    string UserSession { get; set; }

    string AdditionalText1 { get; set; }

    string AdditionalText2 { get; set; }

    string AdditionalText3 { get; set; }

    string AdditionalText4 { get; set; }

    string AdditionalText5 { get; set; }

    string PromoCode { get; set; }

    /// <summary>
    /// OrderStatus is a plain int rather than an enum type, so this contract accepts any integer.
    /// </summary>
    int OrderStatus { get; set; }

    string Abbreviation { get; set; }

    int? AffiliatePartnerId { get; set; }

    string Remark { get; set; }

    /// <summary>
    /// PromotionCode carries code text and PromotionCodeId a long key, of the same type as
    /// IPromotionCodeApiModel.Id; nothing here keeps the two in step or relates them to PromoCode
    /// above.
    /// </summary>
    string PromotionCode { get; set; }

    long? PromotionCodeId { get; set; }

    decimal DiscountOrderPromotion { get; set; }

    long? VoucherDetailId { get; set; }

    decimal? VoucherAmount { get; set; }
}

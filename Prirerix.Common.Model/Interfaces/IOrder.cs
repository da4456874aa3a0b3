/*
 * Declares the order contract that the order and scan extensions read and write, mostly nullable
 * amounts and state flags. TotalAmount is a default interface member, so implementers get the
 * payable sum without writing it themselves.
 */
using System;

namespace Prirerix.Common.Model.Interfaces
{
    public interface IOrder : IBaseEntity
    {
        int Id { get; set; }
        int? OrganizerId { get; set; }
        decimal? Total { get; set; }
        decimal? VatOfAllTickets { get; set; }
        decimal? TotalPosCharge { get; set; }
        decimal? TotalPosChargeVat { get; set; }
        int? PaymentMethodId { get; set; }
        string Currency { get; set; }
        decimal? TotalInsuranceAmount { get; set; }
        decimal? ClimatePartnerAmountWithoutVat { get; set; }
        decimal? ClimatePartnerVat { get; set; }
        /// <summary>
        /// When it is set by SetDeliveryPaymentFee, this fee already includes its VAT.
        /// </summary>
        decimal DeliverPaymentFee { get; set; }
        decimal? DeliverPaymentFeeVat { get; set; }
        int InvoiceNr { get; set; }
        DateTime DateCreated { get; set; }
        decimal? ClimatePartnerHandlingCost { get; set; }
        decimal? PrirerixClimatePartnerCosts { get; set; }
        string ReferenceNumber { get; set; }
        int? DeliveryMethodId { get; set; }
        bool IsCancelled { get; set; }
        bool IsCompleted { get; set; }
        bool IsPaid { get; set; }
        string PromotionCode { get; set; }
        long? PromotionCodeId { get; set; }
        long? VoucherDetailId { get; set; }
        /// <summary>
        /// It is subtracted in TotalAmount and compared with Total when CalculateAmounts picks the
        /// payment method.
        /// </summary>
        decimal? VoucherAmount { get; set; }
        decimal DiscountOrderPromotion { get; set; }
        string AdditionalText1 { get; set; }
        string AdditionalText2 { get; set; }
        string AdditionalText3 { get; set; }

        /// <summary>
        /// Null parts count as zero. VatOfAllTickets and TotalPosChargeVat are not added here. For
        /// example, Total 50, fee 3, insurance 2 and voucher 10 give 45.
        /// </summary>
        public decimal TotalAmount => (Total ?? 0)
            + DeliverPaymentFee
            + (TotalInsuranceAmount ?? 0)
            + (TotalPosCharge ?? 0)
            + (ClimatePartnerAmountWithoutVat ?? 0)
            + (ClimatePartnerVat ?? 0)
            - (VoucherAmount ?? 0);
    }
}

/*
 * Copies orders from the API onto the local Order entity. MapOrderApiModel overwrites Id along
 * with the order's price, fee, VAT, payment, promotion and voucher columns.
 * MapOrderDetailsApiModel reuses it and then adds the two payment-state amounts that only the
 * details model carries.
 */
namespace Prirerix.PCClient.Models.Extensions;

public static class OrderExtensions
{
    /// <summary>
    /// Copies the values the API model carries onto the local Order.
    /// </summary>
    public static void MapOrderApiModel(this Order order, Prirerix.Common.ApiModels.Order.OrderApiModel orderApiModel)
    {
        // Id takes the server's key, so the local row matches the server order.
        order.Id = orderApiModel.Id;
        order.OrganizerBuyerId = orderApiModel.OrganizerBuyerId;
        // The API's InvoiceNumber is stored in InvoiceNr.
        order.InvoiceNr = orderApiModel.InvoiceNumber;
        order.Abbreviation = orderApiModel.Abbreviation;
        order.UserSession = orderApiModel.UserSession;
        order.IsCancelled = orderApiModel.IsCancelled;
        order.PaymentMethodId = orderApiModel.PaymentMethodId;
        order.Remark = orderApiModel.Remark;
        order.Currency = orderApiModel.Currency;
        // TotalPrice and Total are separate columns, each copied from its own API value; neither
        // is recomputed from the ticket or fee amounts here.
        order.TotalPrice = orderApiModel.TotalPrice;
        order.DeliverPaymentFeeVat = orderApiModel.DeliverPaymentFeeVat;
        order.OrderStatus = orderApiModel.OrderStatus;
        order.PointOfSaleId = orderApiModel.PointOfSaleId;
        order.DateCreated = orderApiModel.DateCreated;
        order.DateModified = orderApiModel.DateModified;
        order.IsCompleted = orderApiModel.IsCompleted;
        order.TotalInsuranceAmount = orderApiModel.TotalInsuranceAmount;
        order.ClimatePartnerHandlingCost = orderApiModel.ClimatePartnerHandlingCost;
        order.ClimatePartnerAmountWithoutVat = orderApiModel.ClimatePartnerAmountWithoutVat;
        order.ClimatePartnerVat = orderApiModel.ClimatePartnerVat;
        order.PrirerixClimatePartnerCosts = orderApiModel.PrirerixClimatePartnerCosts;
        order.Total = orderApiModel.Total;
        order.VatOfAllTickets = orderApiModel.VatOfAllTickets;
        order.TotalPosCharge = orderApiModel.TotalPosCharge;
        order.TotalPosChargeVat = orderApiModel.TotalPosChargeVat;
        order.DeliverPaymentFee = orderApiModel.DeliverPaymentFee;
        order.ReferenceNumber = orderApiModel.ReferenceNumber;
        order.DeliveryMethodId = orderApiModel.DeliveryMethodId;
        order.AdditionalText1 = orderApiModel.AdditionalText1;
        order.AdditionalText2 = orderApiModel.AdditionalText2;
        order.AdditionalText3 = orderApiModel.AdditionalText3;
        order.AdditionalText4 = orderApiModel.AdditionalText4;
        order.AdditionalText5 = orderApiModel.AdditionalText5;
        order.CancelledDate = orderApiModel.CancelledDate;
        order.AffiliatePartnerId = orderApiModel.AffiliatePartnerId;
        // IsPaid, PaidMoney and the details-only PaidAmount are all stored as received; no check
        // ties the flag to the amounts.
        order.IsPaid = orderApiModel.IsPaid;
        order.PromotionCode = orderApiModel.PromotionCode;
        order.PromotionCodeId = orderApiModel.PromotionCodeId;
        order.DiscountOrderPromotion = orderApiModel.DiscountOrderPromotion;
        order.VoucherDetailId = orderApiModel.VoucherDetailId;
        order.VoucherAmount = orderApiModel.VoucherAmount;
        order.PaidMoney = orderApiModel.PaidMoney;
    }

    /// <summary>
    /// Copies the values the API model carries onto the local Order.
    /// </summary>
    public static void MapOrderDetailsApiModel(this Order order, Prirerix.Common.ApiModels.Order.OrderDetailsApiModel orderDetailsApiModel)
    {
        // The details model is passed where an OrderApiModel is expected. All base columns are
        // mapped first, and the details-only amounts are then set on top.
        order.MapOrderApiModel(orderDetailsApiModel);
        order.PaidAmount = orderDetailsApiModel.PaidAmount;
        // AmountToBePaid is stored as given and is not derived from Total minus PaidAmount.
        order.AmountToBePaid = orderDetailsApiModel.AmountToBePaid;
    }
}

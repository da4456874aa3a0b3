/*
 * Fills an order's money fields from its tickets and derives the delivery and payment fee.
 * CalculateAmounts writes TotalInsuranceAmount and TotalPosCharge, and CalculateDeliveryPaymentFee
 * reads them back, so running CalculateAmounts first makes the fee match the current tickets.
 * SetDeliveryPaymentFee stores the computed fee on the order.
 */
using System.Collections.Generic;
using System.Linq;
using Prirerix.Common.Enumerations;

namespace Prirerix.Common.Model.Interfaces.Extensions
{
    public static class IOrderExtensions
    {
        public static void CalculateAmounts(this IOrder order, List<ITicket> tickets)
        {
            // Ticket amounts that are null count as zero in every sum, and an empty ticket list
            // gives zero totals.
            order.Total = tickets.Sum(t => t.Price ?? 0);
            order.VatOfAllTickets = tickets.Sum(t => t.Vat ?? 0);
            order.TotalPosCharge = tickets.Sum(t => t.PosCharge ?? 0);
            order.TotalPosChargeVat = tickets.Sum(t => t.PosChargeVat ?? 0);
            order.TotalInsuranceAmount = tickets.Sum(t => t.InsuranceAmount ?? 0);


            // handle free orders
            if ((order.Total == 0))
            {
                // A zero total is treated as a free order, so payment becomes invoice and delivery
                // becomes print at home.
                order.PaymentMethodId = (int)PaymentTypeEnum.Invoice;

                if ((order.DeliveryMethodId != (int)DeliveryMethodEnum.PrintAtHome)
                    && (order.DeliveryMethodId != (int)DeliveryMethodEnum.PrintAtHome))
                {
                    order.DeliveryMethodId = (int)DeliveryMethodEnum.PrintAtHome;
                }


            }
            // apply voucher switch to invoide only if at decause it is greather than zero (do not switch in the case when voucher amount is equal to order total)
            else if ((order.Total - (order.VoucherAmount ?? 0)) > 0)
            {
                // if voucher is used then swith payment method to Invoice exclude : PayPal
                if (order.PaymentMethodId == (int)PaymentTypeEnum.Paypal)
                {
                    order.PaymentMethodId = (int)PaymentTypeEnum.Invoice;
                }

            }
        }


        public static void SetDeliveryPaymentFee(this IOrder order, IList<ITicket> tickets, IDeliveryPaymentFee fee, decimal countryVatRate)
        {
            var foPrice = order.CalculateDeliveryPaymentFee(tickets, fee, countryVatRate);
            order.DeliverPaymentFee = foPrice.Price;
            order.DeliverPaymentFeeVat = foPrice.Vat;
        }
      
        public static DeliveryPaymentFeePrice CalculateDeliveryPaymentFee(this IOrder order, IList<ITicket> tickets, IDeliveryPaymentFee fee, decimal countryVatRate)
        {

           // The percentage applies to the ticket prices plus insurance, climate amounts and POS
           // charge, and then the fixed fee is added. For example, tickets 100 and insurance 10
           // with CostPercentage 5 and Price 2 give 110 * 0.05 + 2 = 7.5.
           var foNetPrice = (tickets.Sum(t => t.Price ?? 0)
                + (order.TotalInsuranceAmount ?? 0)
                + (order.ClimatePartnerAmountWithoutVat ?? 0)
                + (order.ClimatePartnerVat ?? 0)
                + (order.TotalPosCharge ?? 0))
                * ((fee.CostPercentage ?? 0) / 100)
                + (fee.Price ?? 0);
            
            var foVat = foNetPrice * (countryVatRate / 100);

            // The returned Price includes VAT. At a rate of 21, a net fee of 7.5 gives Vat 1.575
            // and Price 9.075.
            return new DeliveryPaymentFeePrice(foNetPrice + foVat, foVat);
        }

        public static bool OrderHasInsurance(this IOrder order)
        {
            // A null TotalInsuranceAmount compares as false, so the order counts as having no
            // insurance.
            return order.TotalInsuranceAmount > 0;
        }
    }

    public struct DeliveryPaymentFeePrice
    {
        public decimal Price { get; }
        public decimal Vat { get; }

        public DeliveryPaymentFeePrice(decimal price, decimal vat)
        {
            Price = price;
            Vat = vat;
        }
    }
}

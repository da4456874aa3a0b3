using System.Collections.Generic;
using System.Linq;

using Prirerix.Common.Enumerations;
using Prirerix.Common.Model.Interfaces;
using Prirerix.Common.Model.Objects;
using Prirerix.Common.Model.Objects.Extensions;
using Prirerix.Common.Model.Objects.Interfaces;
using Prirerix.Common.Extensions;
using Prirerix.Common.Enumerations.Extensions;

namespace Prirerix.Common.Model.Interfaces.Extensions
{
  public static class ITicketExtensions
  {
    /// <summary>
    /// Calculates the pos charge of an ticket
    /// </summary>
    /// <param name="ticket">The bookable ticket</param>
    /// <param name="posChargeItems">List of possible pos charge items of the point of sale of the ticket</param>
    /// <returns>The pos charge amount and its vat amount</returns>
    public static ITicketPosCharge CalculatePosCharge(this ITicket ticket, IList<IPosChargeItem> posChargeItems, decimal countryVatRate, string currency, decimal currencyFactorOfConversion)
    {
      var posCharge = new TicketPosCharge
      {
        PosChargeAmount = 0,
        PosChargeVatAmount = 0
      };

      // An empty list returns a zero charge without looking for a matching item; a null list would
      // throw here.
      if (posChargeItems.Count == 0)
      {
        return posCharge;
      }

      var theValue = 0m;
      var theVat = 0m;

      // Only the first item whose currency matches and whose inclusive price band contains the
      // converted ticket price is used; with no match the charge stays zero.
      var posChargeItem = posChargeItems.FirstOrDefault(pc => pc.Currency == currency && ticket.Price >= pc.FromPrice && ticket.Price <= pc.ToPrice);

      if (posChargeItem != null)
      {
        if (posChargeItem.TypeOfCharge == (int)PointOfSaleTypeOfChargeEnum.Percentage)
        {
          // The percentage applies to the original-currency price less its overhead, then is
          // converted. A null OverheadAmount falls back to subtracting the negated overhead VAT,
          // i.e. adding it back. Example: 50 original, 5 overhead, factor 1.1, 2 percent gives 45
          // * 1.1 * 0.02 = 0.99.
          theValue = (ticket.OriginalPrice - (ticket.OverheadAmount ?? -ticket.OverheadVatAmount ?? 0)) * currencyFactorOfConversion * (posChargeItem.ChargePercentage / 100m);
        }
        else
        {
          theValue = posChargeItem.Charge;
        }

        if (!posChargeItem.NoPosVatToAdd)
        {
          // VAT is charged on the charge itself at the point-of-sale country rate, unless the item
          // opts out.
          theVat = theValue * (countryVatRate / 100m);
        }
      }

      // PosChargeAmount includes its VAT, so the VAT amount is part of it and not extra.
      posCharge.PosChargeAmount = theValue + theVat;
      posCharge.PosChargeVatAmount = theVat;

      return posCharge;
    }

    /// <summary>
    /// Sets the PosChargeAmount and PosChargeVatAmount on the ticket
    /// </summary>
    /// <param name="ticket">The bookable ticket</param>
    /// <param name="posChargeItems">List of possible pos charge items of the point of sale of the ticket</param>
    public static void SetTicketPosCharge(this ITicket ticket, IList<IPosChargeItem> posChargeItems, decimal countryVatRate, string currency, decimal currencyFactorOfConversion)
    {
      var posCharge = ticket.CalculatePosCharge(posChargeItems, countryVatRate, currency, currencyFactorOfConversion);

      ticket.PosCharge = posCharge.PosChargeAmount;
      ticket.PosChargeVat = posCharge.PosChargeVatAmount;
    }

    /// <summary>
    /// Calculates the overhead of an ticket
    /// </summary>
    /// <param name="ticket">The bookable ticket</param>
    /// <param name="commission">commission of the event</param>
    /// <param name="clickPrice">click price of the event</param>
    /// <param name="minimumFee">minimum fee of the event</param>
    /// <param name="overheadVatPercentage">va[ percentage in the organizer country</param>
    /// <returns>The overhead amount, its vat amount and the calculation status</returns>
    public static ITicketOverhead CalculateOverhead(this ITicket ticket, decimal commission, decimal clickPrice, decimal minimumFee, decimal overheadVatPercentage, bool noVatOnCommission)
    {
      var overhead = new TicketOverhead
      {
        OverheadAmount = 0,
        OverheadVatAmount = 0,
        OverheadCalculationStatus = TicketCalculationStatusEnum.OverheadNotIncludedAndNotCalculated
      };

      // A zero converted price counts as a free ticket and keeps zero overhead; the overhead
      // itself is computed on the original-currency price.
      if (ticket.Price != 0)
      {
        var priceOverhead = ticket.OriginalPrice.CalculateOverhead(ticket.OriginalCurrency, commission, clickPrice, minimumFee, overheadVatPercentage, noVatOnCommission);

        overhead.OverheadAmount = priceOverhead.OverheadAmount;
        overhead.OverheadVatAmount = priceOverhead.OverheadVatAmount;
        overhead.OverheadCalculationStatus = TicketCalculationStatusEnum.OverheadIncludedAndCalculated;
      }

      return overhead;
    }

    /// <summary>
    /// Sets the overhead and managed vat amount on the ticket
    /// </summary>
    /// <param name="ticket">The bookable ticket</param>
    /// <param name="commission">commission of the event</param>
    /// <param name="clickPrice">click price of the event</param>
    /// <param name="minimumFee">minimum fee of the event</param>
    /// <param name="overheadVatPercentage">va[ percentage in the organizer country</param>
    /// <param name="noVatOnCommission">no vat calculation for the event log</param>
    public static void SetTicketOverhead(this ITicket ticket, decimal commission, decimal clickPrice, decimal minimumFee, decimal overheadVatPercentage, bool noVatOnCommission, decimal exchangeRate)
    {
      var overhead = ticket.CalculateOverhead(commission, clickPrice, minimumFee, overheadVatPercentage, noVatOnCommission);

      ticket.OverheadAmount = overhead.OverheadAmount;
      ticket.OverheadVatAmount = overhead.OverheadVatAmount;
      ticket.OverheadCalculationStatus = (int)overhead.OverheadCalculationStatus;
      // Overhead and its VAT are added to both prices, converted by the exchange rate for Price,
      // so calling this twice adds the overhead twice.
      ticket.OriginalPrice += overhead.OverheadAmount + overhead.OverheadVatAmount;
      ticket.Price += (overhead.OverheadAmount + overhead.OverheadVatAmount) * exchangeRate;
    }

    /// <summary>
    /// Calculates the ticket price for the specific ticket type for the given point of sale
    /// </summary>
    /// <param name="posChargeItems">point of sale charge items</param>
    /// <param name="currencyExchangeFactor">currency exchange factor</param>
    public static void CalculateTicketPrice(this ITicket ticket, IOrder order, ITicketType ticketType, IEvent theEvent, IPromotion promotion, IPromotion orderPromotion, IPromotion orderVoucher, IList<IPosChargeItem> posChargeItems, IEventCalculationDefinition eventCalculationDefinition, decimal currencyExchangeFactor, decimal pointOfSaleCountryVatRate, decimal overheadVatPercentage, IList<ITicketTypePriceOverride> ticketTypePriceOverrides, int numberOfTicketsWithTicketType)
    {
      // The override with the highest MinTicketCount not above the count of this type wins.
      // Example: overrides at 1 and 5 with 6 tickets picks the one at 5; with none matching the
      // type price is used.
      var activeTicketTypePriceOverride = ticketTypePriceOverrides.Where(t => t.TicketTypeId == ticketType.Id && t.MinTicketCount <= numberOfTicketsWithTicketType).OrderByDescending(t => t.MinTicketCount).FirstOrDefault();

      var originalPrice = activeTicketTypePriceOverride == null ? ticketType.Price : activeTicketTypePriceOverride.Price;
      ticket.TicketTypePrice = originalPrice;

      var multipleDiscountedPrice = originalPrice.GetValueOrDefault();

      // get promotion
      var promotedPrice = promotion == null ? multipleDiscountedPrice : promotion.PriceAfterPromotion(multipleDiscountedPrice, out _);

      // An order promotion applies only when it belongs to the event's organizer, and stacks on
      // top of the ticket promotion.
      var newTicketPrice = orderPromotion?.OrganizerId == theEvent.OrganizerId ? orderPromotion.PriceAfterPromotion(promotedPrice, out _) : promotedPrice;

      if (orderVoucher?.OrganizerId == theEvent.OrganizerId)
      {
        if (orderVoucher.IsDiscount)
        {
          // A fixed-amount voucher sets the order's voucher amount outright rather than adding to
          // it, so repeated tickets don't multiply it.
          order.VoucherAmount = orderVoucher.Discount.GetValueOrDefault();
        }
        else
        {
          orderVoucher.PriceAfterPromotion(newTicketPrice, out var discount);
          order.VoucherAmount = order.VoucherAmount + discount;
        }
      }

      // falls die Order Promotion Dsiccount ist, müssen wir aufpassen das wir nicht unter 0 kommen
      if (orderPromotion?.Discount != null && orderPromotion.IsDiscount && !orderPromotion.IsDiscountInPercentage)
      {
        // What is left of a fixed order discount after earlier tickets used some. Example:
        // discount 20, already used 15, so at most 5 may come off this ticket.
        var canOrderPromotionDiscount = orderPromotion.Discount.Value - order.DiscountOrderPromotion;
        if ((promotedPrice - newTicketPrice) > canOrderPromotionDiscount)
        {
          newTicketPrice = promotedPrice - canOrderPromotionDiscount;
        }
      }

      // total to discount takes the promoted price from the original price - so we have to subtract the price minus the order promotion
      order.DiscountOrderPromotion += promotedPrice - newTicketPrice; // deswegen den changed amount zum discount dazurechenen

      ticket.OriginalPrice = newTicketPrice; // der neue Ticketpreis ist der Orderpromotion preis
      ticket.Price = newTicketPrice * currencyExchangeFactor; // der Preis wird in WĂ¤hrung umgewandelt

      var vat = 0m;
      var originalVat = 0m;

      // Overhead and point-of-sale charge are reset first so free tickets, and tickets skipped
      // below, carry no stale values.
      ticket.OverheadAmount = 0;
      ticket.OverheadVatAmount = 0;
      ticket.OverheadCalculationStatus = (int)TicketCalculationStatusEnum.OverheadNotIncludedAndNotCalculated;
      ticket.PosCharge = 0;
      ticket.PosChargeVat = 0;

      var paymentMethod = order.PaymentMethodId.HasValue ? (PaymentTypeEnum?)order.PaymentMethodId.GetValueOrDefault() : null;

      if (newTicketPrice > 0)
      {
        if (ticketType.VatTypeId == (int)VatTypeEnum.VatWillBeAddedToBasePrice)
        {
          // VAT on top is added to both prices; included VAT below is only extracted, leaving
          // prices unchanged. Example: 119 included at 19 percent gives 119 - 119/1.19 = 19.
          vat = ticket.Price.GetValueOrDefault() * ticketType.VatPercentage / 100;
          originalVat = ticket.OriginalPrice * ticketType.VatPercentage / 100;
          ticket.OriginalPrice += originalVat;

          ticket.Price = ticket.Price + vat;
        }
        else if (ticketType.VatTypeId == (int)VatTypeEnum.VatIncludedInBasePrice)
        {
          vat = ticket.Price.GetValueOrDefault() - (ticket.Price.GetValueOrDefault() / (1 + ticketType.VatPercentage / 100));
          originalVat = ticket.OriginalPrice - (ticket.OriginalPrice / (1 + ticketType.VatPercentage / 100));
        }

        // The point-of-sale charge is worked out after VAT, so its band lookup and percentage base
        // see the price with on-top VAT.
        ticket.SetTicketPosCharge(posChargeItems, pointOfSaleCountryVatRate, order.Currency, currencyExchangeFactor);

        // Without a payment method, overhead is calculated by default.
        var orderHasOverheadCalculation = paymentMethod?.HasOverheadCalculation() ?? true;

        // only calculate overhead for the first one as the others do the same and belong to this master ticket
        if (ticket.MasterTicketId.GetValueOrDefault() == 0 && ticketType.IsOverheadCalculateActive && orderHasOverheadCalculation && eventCalculationDefinition != null)
        {
          ticket.SetTicketOverhead(eventCalculationDefinition.Commission, eventCalculationDefinition.ClickPrice, eventCalculationDefinition.MinimumFee.GetValueOrDefault(), overheadVatPercentage, theEvent.NoVatOnCommission, currencyExchangeFactor);
        }
      }

      // Only Price is rounded; OriginalPrice, Vat and OriginalVat stay unrounded.
      ticket.Price = ticket.Price.GetValueOrDefault(0).RoundToTwoDigit();
      ticket.Vat = vat;
      ticket.OriginalVat = originalVat;
      ticket.TicketVATPercentage = ticketType.VatPercentage;
    }
  }
}

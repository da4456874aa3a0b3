/*
 * Derives a ticket type's displayed price and decides whether, and how many, tickets of a type may
 * be booked. The checks are layered: IsActive tests the type flag, the event's sale status and the
 * point-of-sale restriction. IsBookable adds the end date and the presale window.
 * GetTicketTypeBookabilityStatus starts from IsBookable and then applies the sold-out, per-order,
 * per-event, promotion, member and time-slot limits.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Prirerix.Common.Enumerations;
using Prirerix.Common.Extensions;
using Prirerix.Common.Model.Interfaces;
using Prirerix.Common.Model.Objects.Extensions;
using Prirerix.Common.Model.Objects.Interfaces;

namespace Prirerix.Common.Model.Interfaces.Extensions
{
  public static class ITicketTypeExtensions
  {
    /// <summary>
    /// A null price counts as 0, and prices of 0 or less are returned unchanged. Example: a price
    /// of 100 with 8% VAT to be added becomes 108, with the VAT rounded for the currency. Overhead
    /// and its VAT are then computed on 108 and added.
    /// </summary>
    public static decimal CalculatePrice(this ITicketType ticketType, decimal commission, decimal clickPrice, decimal minimumFee, decimal overheadVatPercentage, bool noVatOnCommission)
    {
      var price = ticketType.Price.GetValueOrDefault();

      if (price > 0)
      {
        if (ticketType.VatTypeId == (int)VatTypeEnum.VatWillBeAddedToBasePrice)
        {
          price = price + (price * (ticketType.VatPercentage / 100)).RoundByCurrency(ticketType.Currency);
        }

        if (ticketType.IsOverheadCalculateActive)
        {
          var priceOverhead = price.CalculateOverhead(ticketType.Currency, commission, clickPrice, minimumFee, overheadVatPercentage, noVatOnCommission);
          price += priceOverhead.OverheadAmount + priceOverhead.OverheadVatAmount;
        }
      }

      return price;
    }

    public static TicketBookableStatusEnum GetTicketTypeBookabilityStatus(this ITicketType ticketType, IEvent eventOfTheTicketType, IPointOfSale pointOfSale, IPromotion promotion, IList<int> pointsOfSaleIdsOfTicketType, int ticketsNotCancelledOfTicketType, int ticketsSoldOfTicketType, int ticketsNotCancelledOfEvent, int ticketsSoldOfEvent, int numberOfTicketsToBook, int numberOfTicketsInTheOrder, int numberOfTicketsBookedWithTicketTypeId, int numberOfTicketsInTheOrderWithEventId, int numberOfTicketsWithPromotionCodeBookedToday, int? numberOfTicketsAvailableInTimeSlot, out int? numberOfBookableTickets, DateTime? date = null, bool isOrderFromPcClient = false)
    {
      // Stays 0 on every early return before the per-order limit is computed.
      numberOfBookableTickets = 0;

      if (!ticketType.IsBookable(eventOfTheTicketType, pointOfSale, pointsOfSaleIdsOfTicketType, date, isOrderFromPcClient))
      {
        return TicketBookableStatusEnum.TicketTypeNotActive;
      }
      // Sold-out checks use sold counts and run before the not-cancelled checks, so a type whose
      // sold count has reached the limit reports SoldOut, not CurrentlyUnavailable.
      if (ticketType.IsSoldOut == true)
      {
        return TicketBookableStatusEnum.SoldOut;
      }
      if (ticketsSoldOfTicketType >= ticketType.TicketsTotal)
      {
        return TicketBookableStatusEnum.SoldOut;
      }
      if (ticketsSoldOfEvent >= eventOfTheTicketType.MaxTickets)
      {
        return TicketBookableStatusEnum.SoldOut;
      }
      if (ticketsNotCancelledOfTicketType >= ticketType.TicketsTotal)
      {
        return TicketBookableStatusEnum.CurrentlyUnavailable;
      }
      if (ticketsNotCancelledOfEvent >= eventOfTheTicketType.MaxTickets)
      {
        return TicketBookableStatusEnum.CurrentlyUnavailable;
      }
      if (promotion?.MaxNumberOfTicketsPerEvent != null && promotion.MaxNumberOfTicketsPerEvent <= numberOfTicketsWithPromotionCodeBookedToday)
      {
        return TicketBookableStatusEnum.MaximumTicketNumberReached;
      }

      var maxTicketsPerOrder = ticketType.MaxNumberOfTicketsPerOrder.GetValueOrDefault();

      // Example: per-order maximum 10, total 50, 45 not cancelled and 3 already in this order
      // gives min(10, 50 - 45 + 3) = 8.
      maxTicketsPerOrder = Math.Min(maxTicketsPerOrder, ticketType.TicketsTotal.GetValueOrDefault() - ticketsNotCancelledOfTicketType + numberOfTicketsInTheOrder);

      // Like the type limit, the event limit adds back this order's tickets for the event.
      var maxTicketsPerEvent = Math.Min(eventOfTheTicketType.MaxTicketsProOrder, eventOfTheTicketType.MaxTickets - ticketsNotCancelledOfEvent + numberOfTicketsInTheOrderWithEventId);

      if (maxTicketsPerEvent < maxTicketsPerOrder)
      {
        maxTicketsPerOrder = maxTicketsPerEvent;
      }

      if (promotion?.MaxDiscountedTicketsPerOrder != null && promotion.MaxDiscountedTicketsPerOrder < maxTicketsPerOrder)
      {
        maxTicketsPerOrder = promotion.MaxDiscountedTicketsPerOrder.Value;
      }

      if (promotion?.MaxNumberOfTicketsPerEvent != null)
      {
        // The remaining daily promotion quota, never below 0, caps the limit further.
        var maxTicketsAlowedWithPromotionCode = Math.Max(0, promotion.MaxNumberOfTicketsPerEvent.Value - numberOfTicketsWithPromotionCodeBookedToday);

        if (maxTicketsAlowedWithPromotionCode < maxTicketsPerOrder)
        {
          maxTicketsPerOrder = maxTicketsAlowedWithPromotionCode;
        }
      }

      // This can be negative when the order already exceeds the limit. It is reported through the
      // out parameter before the remaining checks decide the status.
      var numberOfTicketsToBeBookable = maxTicketsPerOrder - numberOfTicketsInTheOrder;

      numberOfBookableTickets = numberOfTicketsToBeBookable;

      // A type that puts several tickets into the basket per booking adds the extra ones: booking
      // 2 with NumberOfTicketsToBasket 3 counts as 2 + 3 - 1 = 4.
      var numberOfTicketsToInsertToDatabase = ticketType.NumberOfTicketsToBasket > 1 ? numberOfTicketsToBook + ticketType.NumberOfTicketsToBasket.Value - 1 : numberOfTicketsToBook;

      if (numberOfTicketsInTheOrder + numberOfTicketsToInsertToDatabase > maxTicketsPerOrder)
      {
        return TicketBookableStatusEnum.MaximumTicketNumberReached;
      }
      if (ticketsNotCancelledOfTicketType + numberOfTicketsToInsertToDatabase > ticketType.TicketsTotal)
      {
        return TicketBookableStatusEnum.MaximumTicketNumberReached;
      }
      if (ticketsNotCancelledOfEvent + numberOfTicketsToInsertToDatabase > eventOfTheTicketType.MaxTickets)
      {
        return TicketBookableStatusEnum.MaximumTicketNumberReached;
      }

      // Member tickets are limited by how many tickets of the linked type are booked. Example: 2
      // booked with MaxMemberTickets 3 allow at most 6 in the order, including the new ones.
      if (ticketType.MaxMemberTickets > 0 && ticketType.BookWithTicketTypeId.HasValue)
      {
        var totalTicketsToOrder = numberOfTicketsInTheOrder + numberOfTicketsToInsertToDatabase;
        var maximumAvailable = numberOfTicketsBookedWithTicketTypeId * ticketType.MaxMemberTickets;

        if (totalTicketsToOrder > maximumAvailable)
        {
          return TicketBookableStatusEnum.MaximumTicketNumberReached;
        }
      }

      // A null slot count means no time-slot limit, since neither this check nor the next one
      // matches. A count of 0 turns an otherwise bookable result into SoldOut.
      if (numberOfTicketsAvailableInTimeSlot == 0)
      {
        numberOfBookableTickets = 0;

        return TicketBookableStatusEnum.SoldOut;
      }

      if (numberOfTicketsAvailableInTimeSlot >= 0)
      {
        // Reports the smaller of the slot's free places and the per-order allowance.
        numberOfBookableTickets = Math.Min(numberOfTicketsAvailableInTimeSlot.Value, numberOfTicketsToBeBookable);
      }

      return TicketBookableStatusEnum.Available;
    }

    /// <summary>
    /// Unlike IsBookable, this needs both presale dates set and the current time strictly between
    /// them. A null date makes its comparison false, so the method returns false.
    /// </summary>
    public static bool IsActiveShop(this ITicketType ticketType, IEvent eventOfTicketType, IPointOfSale pointOfSale, IList<int> pointsOfSaleIdsOfTicketType)
    {
      if (!ticketType.IsActive(eventOfTicketType, pointOfSale, pointsOfSaleIdsOfTicketType))
      {
        return false;
      }

      if (!(ticketType.PresaleEnd > DateTime.Now))
      {
        return false;
      }

      if (!(ticketType.PresaleStart < DateTime.Now))
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// date allows the check to run for a moment other than now. A null End makes the type
    /// unbookable. Orders from the PC client skip the presale window, and for other orders an unset
    /// presale date sets no limit.
    /// </summary>
    public static bool IsBookable(this ITicketType ticketType, IEvent eventOfTicketType, IPointOfSale pointOfSale, IList<int> pointsOfSaleIdsOfTicketType, DateTime? date = null, bool isOrderFromPcClient = false)
    {
      if (!ticketType.IsActive(eventOfTicketType, pointOfSale, pointsOfSaleIdsOfTicketType))
      {
        return false;
      }

      var now = date.HasValue ? date.GetValueOrDefault() : DateTime.Now;

      if (!(ticketType.End > now))
      {
        return false;
      }

      if (isOrderFromPcClient)
      {
        return true;
      }

      if (ticketType.PresaleStart != null && ticketType.PresaleStart > now)
      {
        return false;
      }

      if (ticketType.PresaleEnd != null && ticketType.PresaleEnd < now)
      {
        return false;
      }

      return true;
    }

    public static bool IsActive(this ITicketType ticketType, IEvent eventOfTicketType, IPointOfSale pointOfSale, IList<int> pointsOfSaleIdsOfTicketType)
    {
      // A ticket type paired with a different event is treated as a caller error and throws
      // instead of returning false.
      if (ticketType.EventId != eventOfTicketType.Id)
      {
        throw new Exception("Fuck off.");
      }

      if (!ticketType.IsActive)
      {
        return false;
      }

      if (eventOfTicketType.Status != (int)EventStatusEnum.ActiveForSale)
      {
        return false;
      }

      // A null or empty list leaves the type open to all points of sale. Otherwise the point of
      // sale's own id or its parent id must be in the list.
      if (pointsOfSaleIdsOfTicketType != null && pointsOfSaleIdsOfTicketType.Any() && pointsOfSaleIdsOfTicketType.All(id => id != pointOfSale.Id && id != pointOfSale.ParentId))
      {
        return false;
      }

      return true;
    }
  }
}

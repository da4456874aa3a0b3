using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using Microsoft.EntityFrameworkCore;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories;

public class OrderRepository : PcClientRepository, IOrderRepository {
  public OrderRepository(PcClientDbContext dbContext) : base(dbContext) { }

  #region Orders

  public IDictionary<int, Order> GetOrdersByOrderIds(IList<int> orderIds, bool includeBuyerAddress = false) {
    // ToDictionary throws on duplicate keys, but Ids are unique, so repeated entries in orderIds
    // are harmless. Ids with no order are simply absent from the result.
    return GetOrders(includeBuyerAddress: includeBuyerAddress).Where(o => orderIds.Contains(o.Id)).ToDictionary(o => o.Id);
  }
  
  public IList<int> GetPointOfSaleIdsOfOrders() {
    return GetOrders().Select(o => o.PointOfSaleId).Distinct().ToList();
  }

  public Order GetOrderById(int orderId, bool includeTickets = false, bool includeBuyerAddress = false) {
    // Returns null when no order has this id.
    return GetOrders(includeTickets, includeBuyerAddress).FirstOrDefault(o => o.Id == orderId);
  }

  /// <summary>
  /// Only adds the orders to the context; nothing is written until the context saves.
  /// </summary>
  public void InsertOrders(IList<Order> orders) {
    DbContext.Orders.AddRange(orders);
  }

  public void InsertOrder(Order order) {
    Insert(order);
  }

  public void UpdateOrders(IList<Order> orders) {
    foreach (var order in orders) {
      // Each order is passed to Update one at a time; an empty list does nothing.
      UpdateOrder(order);
    }
  }

  public void UpdateOrder(Order order) {
    Update(order);
  }

  /// <summary>
  /// Counts the number of orders for a given event.
  /// Orders are counted by their OrderId.
  /// If there are multiple entries for tickets of the same order, they are counted as one order.
  /// </summary>
  /// <param name="eventId">The identifier of the event for which orders are counted.</param>
  /// <returns>The number of orders associated with the specified event.</returns>
  public int CountOrdersOfEvent(int eventId) {
    var ticketTypesQuery = DbContext.TicketTypes.Where(tt => tt.EventId == eventId);

    // The subquery on ticket types stays untranslated here and becomes part of one SQL statement.
    // Distinct on OrderId counts an order with several matching tickets once; an event with no
    // tickets gives 0.
    return DbContext.Tickets
                    .Where(t => ticketTypesQuery.Select(tt => tt.Id).Contains(t.TicketTypeId))
                    .Select(t => t.OrderId)
                    .AsQueryable()
                    .Distinct()
                    .Count();
  }

  /// <summary>
  /// Retrieves the last synchronized date for orders associated with a specific event.
  /// </summary>
  /// <param name="eventId">The unique identifier of the event.</param>
  /// <returns>The last synchronized date of the orders associated with the specified event, or null if no syncing has occurred.</returns>
  public DateTime? GetLastSynchronizedDateOfOrderByEvent(int eventId) {
    var ticketTypesQuery = DbContext.TicketTypes.Where(tt => tt.EventId == eventId);
    var orders = DbContext.Orders.Where(o => o.Tickets.Any(t => ticketTypesQuery.Select(tt => tt.Id).Contains(t.TicketTypeId)));

    // The nullable cast makes FirstOrDefault return null when no order matches, instead of
    // DateTime.MinValue.
    return orders.OrderByDescending(t => t.LastTimeSynchronized).Select(t => (DateTime?)t.LastTimeSynchronized).FirstOrDefault();
  }

  /// <summary>
  /// Retrieves a list of orders associated with the specified ticket type identifiers,
  /// with optional filtering, sorting, and paging options.
  /// </summary>
  /// <param name="ticketTypeIds">List of ticket type identifiers to filter orders by ticket type.</param>
  /// <param name="filter">Optional search term used to filter orders based on ticket or attendee information.</param>
  /// <param name="includePCClientOrdersOnly">
  /// Determines whether only orders placed by PC Client users should be included
  /// (identified by checking if the order's PointOfSaleId equals 6561).
  /// </param>
  /// <param name="stationId">Optional station identifier to filter orders linked to a specific station.</param>
  /// <param name="fromDate">Optional start date to filter orders created on or after this date.</param>
  /// <param name="toDate">Optional end date to filter orders created on or before this date.</param>
  /// <param name="includeTickets">Flag to include ticket details in the returned orders.</param>
  /// <param name="includeOrderAddress">Flag to include buyer (organizer) address information.</param>
  /// <param name="numberToTake">Maximum number of orders to retrieve (paging). If set to <c>int.MaxValue</c>, no upper limit is applied.</param>
  /// <param name="numberToSkip">Number of orders to skip before returning results (used for paging).</param>
  /// <returns>A list of <see cref="Order"/> objects that meet the specified filtering, sorting, and paging criteria.</returns>
  public IList<Order> GetOrdersByTicketTypeIds(IList<int> ticketTypeIds, string filter = null, bool includePCClientOrdersOnly = false, string stationId = null,
                                               DateTime? fromDate = null, DateTime? toDate = null, bool includeTickets = false, bool includeOrderAddress = false,
                                               int numberToTake = int.MaxValue, int numberToSkip = 0) {

    // Ordering by DateCreated must come before Skip and Take so pages are stable. Orders that
    // share a creation time can still swap between pages.
    IQueryable<Order> query = GetOrders(includeTickets, includeOrderAddress, ticketTypeIds, includePCClientOrdersOnly, stationId, fromDate, toDate, filter)
                .OrderByDescending(o => o.DateCreated);

    // Skip and Take are added only for non-default values, so the default call returns the full
    // ordered set.
    if (numberToSkip != 0) {
      query = query.Skip(numberToSkip);
    }

    if (numberToTake != int.MaxValue) {
      query = query.Take(numberToTake);
    }

    return [.. query];
  }

  public IList<string> GetStationIdsByTicketTypeIds(IList<int> ticketTypeIds) {
    // Passing true limits the result to orders from point of sale 6561, whose Abbreviation holds
    // the station id.
    return GetOrders(false, false, ticketTypeIds, true).Select(t => t.Abbreviation).Distinct().ToList();
  }

  public int CountOrdersByTicketTypeIds(IList<int> ticketTypeIds, string filter = null, bool includePCClientOrdersOnly = false,
                                        string stationId = null, DateTime? fromDate = null, DateTime? toDate = null) {
    return GetOrders(ticketTypeIds: ticketTypeIds, includePCClientOrdersOnly:includePCClientOrdersOnly,
                     stationId:stationId, fromDate: fromDate, toDate: toDate, filter: filter).Count();
  }

  private IQueryable<Order> GetOrders(bool includeTickets = false, bool includeBuyerAddress = false, IList<int> ticketTypeIds = null,
                                      bool includePCClientOrdersOnly = false, string stationId = null, 
                                      DateTime? fromDate = null, DateTime? toDate = null, string filter = null) {

    IQueryable<Order> query = DbContext.Orders.AsQueryable();
    
    if (!string.IsNullOrEmpty(filter)) {
      // The filter is lowered once here, but ticket keys and codes are compared with StartsWith as
      // stored. Only the name columns are lowered on the database side.
      filter = filter.Trim().ToLower();
      
      // Digit strings longer than 11 characters match only ticket keys and codes, not the invoice
      // number. The ulong parse also rejects a leading sign or inner spaces. Shorter or non-ulong
      // digit strings fall through to the next branch.
      if (ulong.TryParse(filter, out _) && filter.Length > 11) {
        // Filter for DbCode
        query = query.Where(o => o.Tickets.Any(t => t.UniqueKey.StartsWith(filter) || t.DbCode.StartsWith(filter)));
      } else if (filter.All(char.IsDigit)) {
        // Filter for (unique) TicketId or (regular) OrderNr
        query = query.Where(o => o.Tickets.Any(t => t.UniqueKey.StartsWith(filter) || t.DbCode.StartsWith(filter)) || o.InvoiceNr.ToString().StartsWith(filter));
      } else {
        // Filter for FirstName or LastName or CompanyName
        query = query.Where(o => o.OrganizerBuyer.Address.FirstName.ToLower().StartsWith(filter) || o.OrganizerBuyer.Address.LastName.ToLower().StartsWith(filter) || o.OrganizerBuyer.Address.CompanyName.ToLower().StartsWith(filter));
      }
    }

    // A null list skips this filter entirely, but an empty list matches no order.
    if (ticketTypeIds != null) {
      // Filter for TicketTypeIds
      query = query.Where(o => o.Tickets.Any(t => ticketTypeIds.Contains(t.TicketTypeId)));
    }

    // A station filter takes precedence and always restricts to PointOfSaleId 6561, whatever
    // includePCClientOrdersOnly says.
    if (stationId != null) {
      query = query.Where(o => o.PointOfSaleId == 6561 && o.Abbreviation == stationId);
    }
    else if (includePCClientOrdersOnly) {
      query = query.Where(o => o.PointOfSaleId == 6561);
    }

    if (fromDate.HasValue) {
      // Both bounds are inclusive. A toDate at midnight excludes orders later that same day.
      query = query.Where(o => o.DateCreated >= fromDate);
    }

    if (toDate.HasValue) {
      query = query.Where(o => o.DateCreated <= toDate);
    }
    
    // The Include calls come after the filters because they only shape the loaded graph and do not
    // change which orders match.
    if (includeTickets) {
      query = query.Include(o => o.Tickets);
    }

    if (includeBuyerAddress) {
      query = query.Include(o => o.OrganizerBuyer.Address);
    }

    return query;
  }
  #endregion
}

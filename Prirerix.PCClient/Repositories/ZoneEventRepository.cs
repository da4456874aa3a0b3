/*
 * Queries zone-event rows and stages changes to them; each row links an event to an optional zone
 * and ticket type. Lookups either group one event's rows by zone or filter by any mix of zone,
 * event and ticket type id lists through a shared composable query. Bulk insert, update and delete
 * apply the single-row operations to the context.
 */
using System.Collections.Generic;
using System.Linq;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories;

public class ZoneEventRepository : PcClientRepository, IZoneEventRepository
{
    public ZoneEventRepository(PcClientDbContext dbContext) : base(dbContext)
    { }

    public IDictionary<int, List<ZoneEvent>> GetZoneEventsGroupByZoneId(int eventId)
    {
        // Rows with a null ZoneId are dropped in the query, so the .Value in GroupBy cannot throw.
        // For example, zones 1, 1, 2 and null give {1: two rows, 2: one row}.
        return DbContext.ZoneEvents
            .Where(ze => ze.EventId == eventId && ze.ZoneId != null)
            .ToList()
            .GroupBy(ze => ze.ZoneId.Value)
            .ToDictionary(ze => ze.Key, ze => ze.ToList());
    }

    public void InsertZoneEvents(IList<ZoneEvent> zoneEvents)
    {
        DbContext.ZoneEvents.AddRange(zoneEvents);
    }

    public void UpdateZoneEvents(IList<ZoneEvent> zoneEvents)
    {
        foreach (var ze in zoneEvents)
        {
            UpdateZoneEvent(ze);
        }
    }

    public void InsertZoneEvent(ZoneEvent zoneEvent)
    {
        Insert<ZoneEvent>(zoneEvent);
    }

    public void UpdateZoneEvent(ZoneEvent zoneEvent)
    {
        Update<ZoneEvent>(zoneEvent);
    }

    public void DeleteZoneEvents(IList<ZoneEvent> zoneEvents)
    {
        foreach (var ze in zoneEvents)
        {
            DeleteZoneEvent(ze);
        }
    }

    public void DeleteZoneEvent(ZoneEvent zoneEvent)
    {
        Delete<ZoneEvent>(zoneEvent);
    }

    public IList<ZoneEvent> GetZoneEvents(IList<int> zoneIds = null, IList<int> eventIds = null, IList<int> ticketTypeIds = null)
    {
        return GetZoneEventsBase(zoneIds, eventIds, ticketTypeIds).ToList();
    }

    #region Privates

    /// <summary>
    /// A null list skips that filter, an empty list matches no rows, and the filters that are given
    /// combine with AND. The .Value calls are translated into the database query rather than run on
    /// each entity.
    /// </summary>
    private IQueryable<ZoneEvent> GetZoneEventsBase(IList<int> zoneIds = null, IList<int> eventIds = null, IList<int> ticketTypeIds = null)
    {
        var zoneEventsQuery = DbContext.ZoneEvents.AsQueryable();
        if (zoneIds != null)
        {
            zoneEventsQuery = zoneEventsQuery.Where(ze => zoneIds.Contains(ze.ZoneId.Value));
        }

        if (eventIds != null)
        {
            zoneEventsQuery = zoneEventsQuery.Where(ze => eventIds.Contains(ze.EventId.Value));
        }

        if (ticketTypeIds != null)
        {
            zoneEventsQuery = zoneEventsQuery.Where(ze => ticketTypeIds.Contains(ze.TicketTypeId.Value));
        }

        return zoneEventsQuery;
    }

    #endregion
}

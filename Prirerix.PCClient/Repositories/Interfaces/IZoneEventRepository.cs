/*
 * Declares persistence for zone events: single and bulk insert, update and delete, a per-event
 * lookup grouped by zone id, and a filtered query.
 */
using System.Collections.Generic;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces;

public interface IZoneEventRepository : IPcClientRepository
{
    IDictionary<int, List<ZoneEvent>> GetZoneEventsGroupByZoneId(int eventId);
    void InsertZoneEvents(IList<ZoneEvent> zoneEvents);
    void UpdateZoneEvents(IList<ZoneEvent> zoneEvents);
    void InsertZoneEvent(ZoneEvent zoneEvent);
    void UpdateZoneEvent(ZoneEvent zoneEvent);
    void DeleteZoneEvents(IList<ZoneEvent> zoneEvents);
    void DeleteZoneEvent(ZoneEvent zoneEvent);
    /// <summary>
    /// All three filter lists are optional and default to null.
    /// </summary>
    IList<ZoneEvent> GetZoneEvents(IList<int>? zoneIds = null, IList<int>? eventIds = null, IList<int>? ticketTypeIds = null);
}

/*
 * Declares a per-event sync and a lookup that groups an event's zone events into lists by zone id.
 */
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.BusinessLogic.Interfaces;

public interface IZoneEventBusinessLogic
{
    Task SyncZoneEvents(int eventId);
    IDictionary<int, List<ZoneEvent>> GetZoneEventsGroupByZoneId(int eventId);
}

namespace Prirerix.PCClient.Models.Extensions;

public static class ZoneEventExtensions
{
    /// <summary>
    /// Copies the values the API model carries onto the local ZoneEvent.
    /// </summary>
    public static void MapZoneEventApiModel(this ZoneEvent zoneEvent, Prirerix.Common.ApiModels.ZoneEvent.ZoneEventApiModel zoneEventApiModel)
    {
        zoneEvent.EventId = zoneEventApiModel.EventId;
        zoneEvent.ZoneId = zoneEventApiModel.ZoneId;
        zoneEvent.TicketTypeId = zoneEventApiModel.TicketTypeId;
    }
}

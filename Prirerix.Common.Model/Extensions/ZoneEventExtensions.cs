/*
 * Copies a zone event's Id and its event, zone and organizer ticket type references onto another
 * ZoneEvent instance.
 */
namespace Prirerix.Common.Model.Extensions
{
    public static class ZoneEventExtensions
    {
        public static void Copy(this ZoneEvent toZoneEvent, ZoneEvent fromZoneEvent)
        {
            toZoneEvent.Id = fromZoneEvent.Id;
            toZoneEvent.EventId = fromZoneEvent.EventId;
            toZoneEvent.ZoneId = fromZoneEvent.ZoneId;
            toZoneEvent.OrganizerTicketTypeId = fromZoneEvent.OrganizerTicketTypeId;
        }
    }
}

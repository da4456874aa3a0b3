/*
 * Copies the identifier, EventGroupId and EventId of one EventGroupEvent onto another;
 * EventExtensions.Copy calls it for each new element when rebuilding an event's EventGroupEvents
 * list.
 */
using Prirerix.Common.Enumerations;
using Prirerix.Common.Enumerations.Extensions;

namespace Prirerix.Common.Model.Extensions
{
    public static class EventGroupEventExtensions
    {
        public static void Copy(this EventGroupEvent toEventGroupEvent, EventGroupEvent fromEventGroupEvent)
        {
            toEventGroupEvent.Id = fromEventGroupEvent.Id;
            toEventGroupEvent.EventGroupId = fromEventGroupEvent.EventGroupId;
            toEventGroupEvent.EventId = fromEventGroupEvent.EventId;
        }

    }
}

/*
 * Copies an EventLayout's identifier, SeatId and OrganizerTicketTypeId onto another instance;
 * EventExtensions.Copy uses it for each layout of a copied ticket type.
 */
using Prirerix.Common.Enumerations;
using Prirerix.Common.Enumerations.Extensions;

namespace Prirerix.Common.Model.Extensions
{
    public static class EventLayoutExtensions
    {
        public static void Copy(this EventLayout toEventLayout, EventLayout fromEventLayout)
        {
            toEventLayout.Id = fromEventLayout.Id;
            toEventLayout.SeatId = fromEventLayout.SeatId;
            toEventLayout.OrganizerTicketTypeId = fromEventLayout.OrganizerTicketTypeId;
        }

    }
}

/*
 * Copies an EventTicketTypeValidation's identifier, EventId and TicketTypeId onto another
 * instance; EventExtensions.Copy calls it for each entry when rebuilding a copied ticket type's
 * EventsTicketTypesValidation list.
 */
using Prirerix.Common.Enumerations;
using Prirerix.Common.Enumerations.Extensions;

namespace Prirerix.Common.Model.Extensions
{
    public static class EventTicketTypeValidationExtensions
    {
        public static void Copy(this EventTicketTypeValidation toEventTicketTypeValidation, EventTicketTypeValidation fromEventTicketTypeValidation)
        {
            toEventTicketTypeValidation.Id = fromEventTicketTypeValidation.Id;
            toEventTicketTypeValidation.EventId = fromEventTicketTypeValidation.EventId;
            toEventTicketTypeValidation.TicketTypeId = fromEventTicketTypeValidation.TicketTypeId;
        }

    }
}

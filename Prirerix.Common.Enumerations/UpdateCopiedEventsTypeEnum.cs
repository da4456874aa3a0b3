/*
 * Seven options naming which copied-event details get updated and whether missing ticket types are
 * added.
 */
namespace Prirerix.Common.Enumerations
{
    public enum UpdateCopiedEventsTypeEnum
    {
        /// <summary>
        /// Values default to 0 through 6 by position, so reordering changes them.
        /// </summary>
        UpdateAllDetails,
        UpdateEventDetailsOnly,
        UpdateTicketTypeDetailsOnly,
        UpdateEventAndTicketTypeDetails,
        AddNonExistingTicketTypesOnly,
        UpdateTicketTypesAndAddNonExistingTicketTypes,
        UpdateEventDetailsAndAddNonExistingTicketTypes
    }
}

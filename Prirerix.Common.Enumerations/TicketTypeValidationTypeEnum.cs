/*
 * Implicit values 0 to 2, so OneEntry is the default.
 */
namespace Prirerix.Common.Enumerations
{
    public enum TicketTypeValidationTypeEnum
    {
        OneEntry ,

        OneEntryEveryDayOfTheEvent,

        UnlimitedEntries
    }
}

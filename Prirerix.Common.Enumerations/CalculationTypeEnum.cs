/*
 * Enumerates calculation types; TicketType, valued 1, is its only member.
 */
namespace Prirerix.Common.Enumerations
{
    public enum CalculationTypeEnum
    {
        TicketType = 1
    }
}

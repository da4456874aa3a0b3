/*
 * Two calculation states valued 1 and 2; 0 is no member.
 */
namespace Prirerix.Common.Enumerations
{
    public enum TicketCalculationStatusEnum
    {
        OverheadIncludedAndCalculated = 1 ,

        OverheadNotIncludedAndNotCalculated = 2
    }
}

/*
 * Two zone kinds valued 1 and 2; 0 is no member.
 */
namespace Prirerix.Common.Enumerations
{
    public enum ZoneTypeEnum
    {
        ZoneWithNonSeatmapTickets = 1,

        ZoneWithSeatmapTickets = 2
    }
}

/*
 * Its only member, Normal, is 1, so a default 0 matches none.
 */
namespace Prirerix.Common.Enumerations
{
    public enum OnlineEventOrderCalculationTypeEnum
    {
        Normal = 1
    }
}

/*
 * Names five calculation timings, from weekly to manual, numbered 1 to 5.
 */
namespace Prirerix.Common.Enumerations
{
    public enum EventCalculationTypeEnum
    {
        Weekly = 1,
        Monthly = 2,
        AfterEvent = 3,
        OnSelectedDates = 4,
        Manual = 5
    }
}

/*
 * Seven days with implicit values from Monday 0 to Sunday 6, unlike System.DayOfWeek, where Sunday
 * is 0.
 */
namespace Prirerix.Common.Enumerations
{
    public enum Weekday
    {
        Monday,
        Tuesday,
        Wednesday,
        Thursday,
        Friday,
        Saturday,
        Sunday
    }
}

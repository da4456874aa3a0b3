/*
 * Three app log statuses, numbered 0 to 2 from Ok to Error.
 */
namespace Prirerix.Common.Enumerations
{
    public enum AppLogStatusEnum
    {
        Ok = 0,
        Warning = 1,
        Error = 2
    }
}

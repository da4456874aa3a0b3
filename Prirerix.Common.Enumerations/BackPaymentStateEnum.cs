/*
 * Five back-payment states numbered 0 to 4; New is the default value.
 */
namespace Prirerix.Common.Enumerations
{
    public enum BackPaymentStateEnum
    {
        New = 0,
        Waiting = 1,
        Paid = 2,
        Donated = 3,
        Retired = 4
    }
}

/*
 * Two ticket media valued 1 and 2; 0 is no member.
 */
namespace Prirerix.Common.Enumerations
{
    public enum TicketMediaEnum
    {
        PaperSelfprint = 1,

        MMS = 2
    }
}

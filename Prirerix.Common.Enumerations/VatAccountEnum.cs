/*
 * Two account values, Mwst = 1 and Ust = 2; 0 is no member.
 */
namespace Prirerix.Common.Enumerations
{
    public enum VatAccountEnum
    {
        Mwst = 1,

        Ust = 2
    }
}

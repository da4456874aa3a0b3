/*
 * Three VAT modes valued 1 to 3; the default 0 is none of them.
 */
namespace Prirerix.Common.Enumerations
{
    public enum VatTypeEnum
    {
        NoVat = 1,

        VatIncludedInBasePrice = 2,

        VatWillBeAddedToBasePrice = 3
    }
}

/*
 * Each currency carries its ISO 4217 letter and numeric codes, but its own enum values 1 to 4 are
 * not those codes.
 */
using Prirerix.Common.Enumerations.Attributes;

namespace Prirerix.Common.Enumerations
{
    public enum CurrencyEnum
    {
        [CurrencyISO4217("CHF", 756)]
        CHF = 1,

        [CurrencyISO4217("EUR", 978)]
        EUR = 2,

        [CurrencyISO4217("USD", 840)]
        USD = 3,

        [CurrencyISO4217("GBP", 826)]
        GBP = 4,
    }
}

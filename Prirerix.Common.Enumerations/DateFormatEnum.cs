/*
 * Names four date formats, two European and two US variants, numbered 1 to 4. Each carries a
 * description key equal to its name in DateFormatEnumDescriptions, and no pattern text is defined
 * here.
 */
using Prirerix.Common.Enumerations.Resources.DateFormatEnumDescriptions;
using Prirerix.Common.Utilities.Enumerations.Attributes;

namespace Prirerix.Common.Enumerations
{
    public enum DateFormatEnum
    {
        [LocalizedDescriptionAttribute("Europe1", typeof(DateFormatEnumDescriptions))]
        Europe1 = 1,

        [LocalizedDescriptionAttribute("Europe2", typeof(DateFormatEnumDescriptions))]
        Europe2 = 2,

        [LocalizedDescriptionAttribute("USA1", typeof(DateFormatEnumDescriptions))]
        USA1 = 3,

        [LocalizedDescriptionAttribute("USA2", typeof(DateFormatEnumDescriptions))]
        USA2 = 4
    }
}

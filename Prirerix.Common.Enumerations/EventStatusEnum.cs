/*
 * Names two sale states with description keys. NotActiveForSale is 0, so a default value means the
 * event is not for sale.
 */
using Prirerix.Common.Enumerations.Resources.EventStatusEnumDescriptions;
using Prirerix.Common.Utilities.Enumerations.Attributes;

namespace Prirerix.Common.Enumerations
{
    public enum EventStatusEnum
    {
        [LocalizedDescriptionAttribute("NotActiveForSale", typeof(EventStatusEnumDescriptions))]
        NotActiveForSale = 0,

        [LocalizedDescriptionAttribute("ActiveForSale", typeof(EventStatusEnumDescriptions))]
        ActiveForSale = 1
    }
}

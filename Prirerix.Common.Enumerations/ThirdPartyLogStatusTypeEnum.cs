/*
 * Gives a third-party log entry one of two outcomes, Ok = 1 or Error = 2. Each carries a
 * localized-name attribute keyed by its own member name, and 0 is no member.
 */
using Prirerix.Common.Enumerations.Attributes;
using Prirerix.Common.Enumerations.Resources.ThirdPartyLogStatusTypeEnumDescriptions;

namespace Prirerix.Common.Enumerations
{
    public enum ThirdPartyLogStatusTypeEnum
    {
        [ScanEntryStatusLocalizedName("Ok", typeof(ThirdPartyLogStatusTypeEnumDescriptions))]
        Ok = 1,

        [ScanEntryStatusLocalizedName("Error", typeof(ThirdPartyLogStatusTypeEnumDescriptions))]
        Error = 2
    }
}

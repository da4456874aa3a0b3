/*
 * Labels the two log action types through ScanEntryStatusLocalizedName, with keys taken by nameof
 * from ThirdPartyLogActionTypeEnumDescriptions.
 */
using Prirerix.Common.Enumerations.Attributes;
using Prirerix.Common.Enumerations.Resources.ThirdPartyLogActionTypeEnumDescriptions;
using Prirerix.Common.Utilities.Enumerations.Attributes;

namespace Prirerix.Common.Enumerations
{
	public enum ThirdPartyLogActionTypeEnum
	{
		[ScanEntryStatusLocalizedName(nameof(ThirdPartyLogActionTypeEnumDescriptions.Insert), typeof(ThirdPartyLogActionTypeEnumDescriptions))]
		Insert = 1,

		/// <summary>
		/// Implicitly 2, one past Insert; 0 has no member.
		/// </summary>
		[ScanEntryStatusLocalizedName(nameof(ThirdPartyLogActionTypeEnumDescriptions.Update), typeof(ThirdPartyLogActionTypeEnumDescriptions))]
		Update
	}
}

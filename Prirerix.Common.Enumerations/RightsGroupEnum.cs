/*
 * Sorts rights into six categories, each with a LocalizedDescriptionAttribute whose key comes by
 * nameof from RightsGroupEnumDescriptions.
 */
using Prirerix.Common.Enumerations.Resources.RightsGroupEnumDescriptions;
using Prirerix.Common.Utilities.Enumerations.Attributes;

namespace Prirerix.Common.Enumerations
{
	public enum RightsGroupEnum
	{
		[LocalizedDescriptionAttribute(nameof(RightsGroupEnumDescriptions.CMS), typeof(RightsGroupEnumDescriptions))]
		CMS = 1,

		/// <summary>
		/// Numbering continues from CMS = 1, so EventManagement is 2 and MasterRights is 6.
		/// Inserting a member before MasterRights shifts every value after it.
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(RightsGroupEnumDescriptions.EventManagement), typeof(RightsGroupEnumDescriptions))]
		EventManagement,

		[LocalizedDescriptionAttribute(nameof(RightsGroupEnumDescriptions.Reports), typeof(RightsGroupEnumDescriptions))]
		Reports,

		[LocalizedDescriptionAttribute(nameof(RightsGroupEnumDescriptions.Orders), typeof(RightsGroupEnumDescriptions))]
		Orders,

		[LocalizedDescriptionAttribute(nameof(RightsGroupEnumDescriptions.Seatmaps), typeof(RightsGroupEnumDescriptions))]
		Seatmaps,

		/// <summary>
		/// the rights that are only assigned to Prirerix staff and not to organizers or social center users
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(RightsGroupEnumDescriptions.MasterRights), typeof(RightsGroupEnumDescriptions))]
		MasterRights
	}
}

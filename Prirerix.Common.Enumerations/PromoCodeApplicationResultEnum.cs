/*
 * Names the outcomes of applying a promotion code, each tied to a localized text key in
 * PromoCodeApplicationResultEnumDescriptions.
 */
using Prirerix.Common.Utilities.Enumerations.Attributes;
using Prirerix.Common.Enumerations.Resources.PromoCodeApplicationResultEnumDescriptions;

namespace Prirerix.Common.Enumerations
{
	public enum PromoCodeApplicationResultEnum
	{
		/// <summary>
		/// Value 0 is also the default, so an unset result reads as no code submitted.
		/// </summary>
		[LocalizedDescription("NoPromotionCodeSubmitted", typeof(PromoCodeApplicationResultEnumDescriptions))]
		NoCodeSubmitted = 0,
		[LocalizedDescription("Failed", typeof(PromoCodeApplicationResultEnumDescriptions))]
		Failed = 1,
		[LocalizedDescription("ThanksForUsePromoCode", typeof(PromoCodeApplicationResultEnumDescriptions))]
		Applied = 2,
		[LocalizedDescription("UserCancellationSuccess", typeof(PromoCodeApplicationResultEnumDescriptions))]
		Removed = 3
	}
}

/*
 * Gives each newsletter subscription result a localized description and a Success attribute flag.
 */
using Prirerix.Common.Enumerations.Attributes;
using Prirerix.Common.Enumerations.Resources.SubscribeNewsletterResultEnumDescriptions;
using Prirerix.Common.Utilities.Enumerations.Attributes;

namespace Prirerix.Common.Enumerations
{
	public enum SubscribeNewsletterResultEnum
	{
		/// <summary>
		/// 0
		/// </summary>
		[Success(true)]
		[LocalizedDescriptionAttribute(nameof(SubscribeNewsletterResultEnumDescriptions.Subscribed), typeof(SubscribeNewsletterResultEnumDescriptions))]
		Subscribed = 0,

		/// <summary>
		/// AlreadySubscribed carries Success(false), so only Subscribed, which is also the default
		/// value 0, is flagged true.
		/// </summary>
		[Success(false)]
		[LocalizedDescriptionAttribute(nameof(SubscribeNewsletterResultEnumDescriptions.AlreadySubscribed), typeof(SubscribeNewsletterResultEnumDescriptions))]
		AlreadySubscribed = 1,

		[Success(false)]
		[LocalizedDescriptionAttribute(nameof(SubscribeNewsletterResultEnumDescriptions.Error), typeof(SubscribeNewsletterResultEnumDescriptions))]
		Error = 2
	}
}

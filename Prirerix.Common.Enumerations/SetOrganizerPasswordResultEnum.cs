/*
 * Reports the outcome of setting an organizer password as one of five codes, each with a localized
 * description keyed by nameof into SetOrganizerPasswordResultEnumDescriptions.
 */
using Prirerix.Common.Enumerations.Resources.SetOrganizerPasswordResultEnumDescriptions;
using Prirerix.Common.Utilities.Enumerations.Attributes;

namespace Prirerix.Common.Enumerations
{
	/// <summary>
	/// Only NoPasswordSubmitted is fixed at 0, and the rest count up to Success = 4. A default or
	/// unassigned result therefore reads as NoPasswordSubmitted, never as Success.
	/// </summary>
	public enum SetOrganizerPasswordResultEnum
	{
		/// <summary>
		/// 0
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(SetOrganizerPasswordResultEnumDescriptions.NoPasswordSubmitted), typeof(SetOrganizerPasswordResultEnumDescriptions))]
		NoPasswordSubmitted = 0,

		/// <summary>
		/// 1
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(SetOrganizerPasswordResultEnumDescriptions.UnequalPasswordsSubmitted), typeof(SetOrganizerPasswordResultEnumDescriptions))]
		UnequalPasswordsSubmitted,

		/// <summary>
		/// 2
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(SetOrganizerPasswordResultEnumDescriptions.PreconditionsNotFulfilled), typeof(SetOrganizerPasswordResultEnumDescriptions))]
		PreconditionsNotFulfilled,

		/// <summary>
		/// 3
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(SetOrganizerPasswordResultEnumDescriptions.Failed), typeof(SetOrganizerPasswordResultEnumDescriptions))]
		Failed,

		/// <summary>
		/// 4
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(SetOrganizerPasswordResultEnumDescriptions.Success), typeof(SetOrganizerPasswordResultEnumDescriptions))]
		Success
	}
}

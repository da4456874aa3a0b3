/*
 * Gives each seat status an integer code and a localized label whose key comes by nameof from
 * SeatStatusEnumDescriptions, so renaming a resource key breaks compilation of the matching
 * member.
 */
using Prirerix.Common.Enumerations.Resources.SeatStatusEnumDescriptions;
using Prirerix.Common.Utilities.Enumerations.Attributes;

namespace Prirerix.Common.Enumerations
{
	/// <summary>
	/// Only Leer = 1 and ReserviertMe = 11 are fixed. The members between them count up implicitly
	/// from 2 to 9, as their summaries restate, and 10 has no member. Inserting a member among the
	/// implicit ones would shift every later value up to ReserviertVeranstalterMe and leave those
	/// summary numbers wrong, while ReserviertMe keeps 11 regardless.
	/// </summary>
	public enum SeatStatusEnum
	{
		/// <summary>
		/// 1
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(SeatStatusEnumDescriptions.Leer), typeof(SeatStatusEnumDescriptions))]
		Leer = 1,

		/// <summary>
		/// 2
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(SeatStatusEnumDescriptions.Reserviert), typeof(SeatStatusEnumDescriptions))]
		Reserviert,

		/// <summary>
		/// 3
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(SeatStatusEnumDescriptions.Verkauft), typeof(SeatStatusEnumDescriptions))]
		Verkauft,

		/// <summary>
		/// 4
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(SeatStatusEnumDescriptions.ReserviertVeranstalter), typeof(SeatStatusEnumDescriptions))]
		ReserviertVeranstalter,

		/// <summary>
		/// 5
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(SeatStatusEnumDescriptions.Belegt), typeof(SeatStatusEnumDescriptions))]
		Belegt,

		/// <summary>
		/// 6
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(SeatStatusEnumDescriptions.Tische), typeof(SeatStatusEnumDescriptions))]
		Tische,

		/// <summary>
		/// 7
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(SeatStatusEnumDescriptions.NichtAnzeigen), typeof(SeatStatusEnumDescriptions))]
		NichtAnzeigen,

		/// <summary>
		/// 8
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(SeatStatusEnumDescriptions.Platzhalter), typeof(SeatStatusEnumDescriptions))]
		Platzhalter,

		/// <summary>
		/// 9
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(SeatStatusEnumDescriptions.ReserviertVeranstalterMe), typeof(SeatStatusEnumDescriptions))]
		ReserviertVeranstalterMe,

		/// <summary>
		/// 11
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(SeatStatusEnumDescriptions.ReserviertMe), typeof(SeatStatusEnumDescriptions))]
		ReserviertMe = 11
	}
}

using Prirerix.Common.Enumerations.Attributes;
using Prirerix.Common.Enumerations.Resources.ScanStatusEnumDescriptions;
using Prirerix.Common.Utilities.Enumerations.Attributes;

namespace Prirerix.Common.Enumerations
{
	/// <summary>
	/// Values fall into bands. From 0 to 5 the values describe a ticket's state, 50 and 51 mark
	/// lookup failures, 99 marks an offline scan and -1 marks an error. Because the type is a
	/// signed int, -1 is valid here.
	/// </summary>
	public enum ScanStatusEnum
	{
		/// <summary>
		/// 0; ScanStatus "undefined" means that ticket status of the ticket in question was not changed in the database of the server by the scan which was performed
		/// </summary>
		[ScanStatusLocalizedName(nameof(ScanStatusEnumDescriptions.Undefined), typeof(ScanStatusEnumDescriptions))]
		Undefined = 0,

		/// <summary>
		/// 1
		/// </summary>
		[ScanStatusLocalizedName(nameof(ScanStatusEnumDescriptions.Valid), typeof(ScanStatusEnumDescriptions))]
		Valid = 1,

		/// <summary>
		/// No number is written, so this value is 2, one past Valid. Used, NotPaid and Canceled
		/// follow as 3, 4 and 5, and inserting a member here would shift all of them.
		/// </summary>
		[ScanStatusLocalizedName(nameof(ScanStatusEnumDescriptions.Invalid), typeof(ScanStatusEnumDescriptions))]
		Invalid,

		/// <summary>
		/// 3
		/// </summary>
		[ScanStatusLocalizedName(nameof(ScanStatusEnumDescriptions.Used), typeof(ScanStatusEnumDescriptions))]
		Used,

		/// <summary>
		/// Implicitly 4.
		/// </summary>
		[ScanStatusLocalizedName(nameof(ScanStatusEnumDescriptions.NotPaid), typeof(ScanStatusEnumDescriptions))]
		NotPaid,

		/// <summary>
		/// Implicitly 5. TicketNotFound restarts the numbering explicitly at 50, so the values from
		/// 6 to 49 are unused.
		/// </summary>
		[ScanStatusLocalizedName(nameof(ScanStatusEnumDescriptions.Canceled), typeof(ScanStatusEnumDescriptions))]
		Canceled,

		/// <summary>
		/// 50
		/// </summary>
		[ScanStatusLocalizedName(nameof(ScanStatusEnumDescriptions.TicketNotFound), typeof(ScanStatusEnumDescriptions))]
		TicketNotFound = 50,

		/// <summary>
		/// 51
		/// </summary>
		[ScanStatusLocalizedName(nameof(ScanStatusEnumDescriptions.WrongEventOrTicketType), typeof(ScanStatusEnumDescriptions))]
		WrongEventOrTicketType = 51,

		/// <summary>
		/// 99 Please be aware that this is an application internal number for later evaluation of problems by us and does not necessarily correspond to meaningful semantical numerical scheme (in contrary to HTTP Status Codes, which are widely accepted). E.g. the -1 may be used in the future for something different.
		/// </summary>
		[ScanStatusLocalizedName(nameof(ScanStatusEnumDescriptions.ScannedOffline), typeof(ScanStatusEnumDescriptions))]
		ScannedOffline = 99,

		/// <summary>
		/// -1
		/// </summary>
		[ScanStatusLocalizedName(nameof(ScanStatusEnumDescriptions.ErrorOrInvalid), typeof(ScanStatusEnumDescriptions))]
		ErrorOrInvalid = -1
	}
}

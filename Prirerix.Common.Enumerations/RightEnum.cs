/*
 * Maps each right to a fixed integer code and gives every member a LocalizedDescriptionAttribute.
 * The attribute receives the nameof of a RightEnumDescriptions property together with that
 * resource type, so code that reads the attribute has both the key and the type it needs to find
 * the display text. Because each key comes from nameof, renaming or removing a resource property
 * makes the matching member fail to compile rather than fail at lookup. The XML summary on each
 * member repeats its number, so it has to be edited together with the value.
 */
using Prirerix.Common.Enumerations.Resources.RightEnumDescriptions;
using Prirerix.Common.Utilities.Enumerations.Attributes;

namespace Prirerix.Common.Enumerations
{
	/// <summary>
	/// Every member is numbered explicitly, so reordering members changes no value, but changing a
	/// number changes which right a given integer stands for. No member has 0, 2 through 6, or 28,
	/// and 0 is the default of an unassigned RightEnum field. Casting such an integer still
	/// succeeds, but Enum.IsDefined returns false for it and ToString yields just the digits.
	/// PromotionView (42) is the one member whose description key differs from its own name: it
	/// points at RightEnumDescriptions.PromotioncodeDefinitionsView, which is a separate property
	/// from the PromotioncodeDefinitionsViewAndDownload key used by value 11.
	/// </summary>
	public enum RightEnum
	{
		/// <summary>
		/// 1
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(RightEnumDescriptions.Admin), typeof(RightEnumDescriptions))]
		Admin = 1,

		/// <summary>
		/// 7
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(RightEnumDescriptions.Organizer), typeof(RightEnumDescriptions))]
		Organizer = 7,

		/// <summary>
		/// 8
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(RightEnumDescriptions.CmsUser), typeof(RightEnumDescriptions))]
		CmsUser = 8,

		/// <summary>
		/// 9
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(RightEnumDescriptions.EventAndTicketDefinitionsView), typeof(RightEnumDescriptions))]
		EventAndTicketDefinitionsView = 9,

		/// <summary>
		/// 10
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(RightEnumDescriptions.EventAndTicketDefinitionsCRUD), typeof(RightEnumDescriptions))]
		EventAndTicketDefinitionsCRUD = 10,

		/// <summary>
		/// 11
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(RightEnumDescriptions.PromotioncodeDefinitionsViewAndDownload), typeof(RightEnumDescriptions))]
		PromotioncodeDefinitionsViewAndDownload = 11,

		/// <summary>
		/// 12
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(RightEnumDescriptions.PromotioncodeDefinitionsCRUD), typeof(RightEnumDescriptions))]
		PromotioncodeDefinitionsCRUD = 12,

		/// <summary>
		/// 13
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(RightEnumDescriptions.EventGroupsView), typeof(RightEnumDescriptions))]
		EventGroupsView = 13,

		/// <summary>
		/// 14
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(RightEnumDescriptions.EventGroupsCRUD), typeof(RightEnumDescriptions))]
		EventGroupsCRUD = 14,

		/// <summary>
		/// 15
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(RightEnumDescriptions.LinkGenerationToolAccess), typeof(RightEnumDescriptions))]
		LinkGenerationToolAccess = 15,

		/// <summary>
		/// 16
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(RightEnumDescriptions.StatisticsReportsDashboardViewAndExport), typeof(RightEnumDescriptions))]
		StatisticsReportsDashboardViewAndExport = 16,

		/// <summary>
		/// 17
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(RightEnumDescriptions.AccountEntriesViewAndDownload), typeof(RightEnumDescriptions))]
		AccountEntriesViewAndDownload = 17,

		/// <summary>
		/// 18
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(RightEnumDescriptions.OrdersView), typeof(RightEnumDescriptions))]
		OrdersView = 18,

		/// <summary>
		/// 19
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(RightEnumDescriptions.OrdersCreateAndCancel), typeof(RightEnumDescriptions))]
		OrdersCreateAndCancel = 19,

		/// <summary>
		/// 20
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(RightEnumDescriptions.SeatmapsView), typeof(RightEnumDescriptions))]
		SeatmapsView = 20,

		/// <summary>
		/// 21
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(RightEnumDescriptions.SeatmapsAssignTicketsLockUnlockSeats), typeof(RightEnumDescriptions))]
		SeatmapsAssignTicketsLockUnlockSeats = 21,

		/// <summary>
		/// 22
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(RightEnumDescriptions.SeatmapsCRUD), typeof(RightEnumDescriptions))]
		SeatmapsCRUD = 22,

		/// <summary>
		/// 23
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(RightEnumDescriptions.PrirerixStaffEventCalculation), typeof(RightEnumDescriptions))]
		PrirerixStaffEventCalculation = 23,

		/// <summary>
		/// 24
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(RightEnumDescriptions.PrirerixStaffProfileManagement), typeof(RightEnumDescriptions))]
		PrirerixStaffProfileManagement = 24,

		/// <summary>
		/// 25
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(RightEnumDescriptions.PrirerixStaffBookkeepingReports), typeof(RightEnumDescriptions))]
		PrirerixStaffBookkeepingReports = 25,

		/// <summary>
		/// 26
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(RightEnumDescriptions.PrirerixStaffEmailQueue), typeof(RightEnumDescriptions))]
		PrirerixStaffEmailQueue = 26,

		/// <summary>
		/// 27
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(RightEnumDescriptions.PrirerixStaffEventList), typeof(RightEnumDescriptions))]
		PrirerixStaffEventList = 27,

		/// <summary>
		/// 29
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(RightEnumDescriptions.EntranceControlScan), typeof(RightEnumDescriptions))]
		EntranceControlScan = 29,

		/// <summary>
		/// 30
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(RightEnumDescriptions.PrirerixStaffCurrencyConversion), typeof(RightEnumDescriptions))]
		PrirerixStaffCurrencyConversion = 30,

		/// <summary>
		/// 31
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(RightEnumDescriptions.PrirerixStaffPointsOfSale), typeof(RightEnumDescriptions))]
		PrirerixStaffPointsOfSale = 31,

		/// <summary>
		/// 32
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(RightEnumDescriptions.PrirerixStaffLocations), typeof(RightEnumDescriptions))]
		PrirerixStaffLocations = 32,

		/// <summary>
		/// 33
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(RightEnumDescriptions.PrirerixStaffEventCalculationDefinition), typeof(RightEnumDescriptions))]
		PrirerixStaffEventCalculationDefinition = 33,

		/// <summary>
		/// 34
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(RightEnumDescriptions.PrirerixStaffPointsOfSaleChargeView), typeof(RightEnumDescriptions))]
		PrirerixStaffPointsOfSaleChargeView = 34,

		/// <summary>
		/// 35
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(RightEnumDescriptions.PrirerixStaffPointsOfSaleChargeCRUD), typeof(RightEnumDescriptions))]
		PrirerixStaffPointsOfSaleChargeCRUD = 35,

		/// <summary>
		/// 36
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(RightEnumDescriptions.PrirerixStaffDeliveryPaymentFees), typeof(RightEnumDescriptions))]
		PrirerixStaffDeliveryPaymentFees = 36,

		/// <summary>
		/// 37
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(RightEnumDescriptions.PrirerixStaffHomepageEventsView), typeof(RightEnumDescriptions))]
		PrirerixStaffHomepageEventsView = 37,

		/// <summary>
		/// 38
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(RightEnumDescriptions.PrirerixStaffHomepageEventsCRUD), typeof(RightEnumDescriptions))]
		PrirerixStaffHomepageEventsCRUD = 38,

		/// <summary>
		/// 39
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(RightEnumDescriptions.PrirerixStaffPaymentRun), typeof(RightEnumDescriptions))]
		PrirerixStaffPaymentRun = 39,

		/// <summary>
		/// 40
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(RightEnumDescriptions.PrirerixStaffEventCalculationQueue), typeof(RightEnumDescriptions))]
		PrirerixStaffEventCalculationQueue = 40,

		/// <summary>
		/// 41
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(RightEnumDescriptions.OrganizerView), typeof(RightEnumDescriptions))]
		OrganizerView = 41,

		/// <summary>
		/// 42
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(RightEnumDescriptions.PromotioncodeDefinitionsView), typeof(RightEnumDescriptions))]
		PromotionView = 42,

		/// <summary>
		/// 43
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(RightEnumDescriptions.AssignEventsToEventGroup), typeof(RightEnumDescriptions))]
		AssignEventsToEventGroup = 43,

		/// <summary>
		/// 44
		/// </summary>
		[LocalizedDescriptionAttribute(nameof(RightEnumDescriptions.PrirerixStaffDailySales), typeof(RightEnumDescriptions))]
		PrirerixStaffDailySales = 44
	}
}

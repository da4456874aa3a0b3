namespace Prirerix.Common.Enumerations
{
	/// <summary>
	/// Each job carries an explicit number with gaps (1, 3 and 30 are absent), which keeps existing
	/// jobs stable when new ones are added. A new job should take the next free number rather than
	/// filling a gap or reusing an old one.
	/// </summary>
	public enum SchedulerTasksEnum
	{
		/// <summary>
		/// 2
		/// </summary>
		PaymentReminder = 2,

		/// <summary>
		/// 4
		/// </summary>
		AutoCancelOldUnPaidInvoiceOrders = 4,

		/// <summary>
		/// 5
		/// </summary>
		AutoEventCalculations = 5,

		/// <summary>
		/// 6
		/// </summary>
		AutoGeoCoder = 6,

		/// <summary>
		/// 7
		/// </summary>
		AutoDatatransSettlement = 7,

		/// <summary>
		/// 8
		/// </summary>
		AutoVerkaufsJounralVersenden = 8,

		/// <summary>
		/// 9
		/// </summary>
		AutoDeleteOldOrders = 9,

		/// <summary>
		/// 10
		/// </summary>
		AutoFreeReservedSeats = 10,

		/// <summary>
		/// 11
		/// </summary>
		AutoEventSearchIndex = 11,

		/// <summary>
		/// 12
		/// </summary>
		AutoPrepareCommunication = 12,

		/// <summary>
		/// 13
		/// </summary>
		AutoSendCommunication = 13,

		/// <summary>
		/// 14
		/// </summary>
		EventWithOutBannerFlyerReminder = 14,

		/// <summary>
		/// 15
		/// </summary>
		AutoUpdateNewsLettersSubscriptions = 15,

		/// <summary>
		/// 16
		/// </summary>
		AutoGroomUploadedImagesRootFolder = 16,

		/// <summary>
		/// 17
		/// </summary>
		AutoPrepareOrderCommunication = 17,

		/// <summary>
		/// 18
		/// </summary>
		AutoSendOrderCommunication = 18,

		/// <summary>
		/// 19
		/// </summary>
		AutoSendOrderToPingen = 19,

		/// <summary>
		/// 20
		/// </summary>
		AutoSendSMS = 20,

		/// <summary>
		/// 21
		/// </summary>
		EventReadyEmail = 21,

		/// <summary>
		/// 22
		/// </summary>
		GoogleAnalyticsDataFromEvents = 22,

		/// <summary>
		/// 23
		/// </summary>
		MarketingMail = 23,

		/// <summary>
		/// 24
		/// </summary>
		MigrateSeatMapCoordinatesFlag = 24,

		/// <summary>
		/// 25
		/// </summary>
		ThankYouMail = 25,

		/// <summary>
		/// 26
		/// </summary>
		SendCustomLoginUserEmails = 26,

		/// <summary>
		/// 27
		/// </summary>
		PrepareEventSalesWarningEmail = 27,

		/// <summary>
		/// 28
		/// </summary>
		PrepareOrganizerNotificationEmail = 28,

		/// <summary>
		/// 29
		/// </summary>
		SetOrdersIsPaid = 29,

		/// <summary>
		/// 31
		/// </summary>
		Report1 = 31,

		/// <summary>
		/// 32
		/// </summary>
		Report2 = 32,

		/// <summary>
		/// 33
		/// </summary>
		Report7 = 33,

		/// <summary>
		/// 34
		/// </summary>
		PromotionCodeBuffer = 34,

		/// <summary>
		/// 35
		/// </summary>
		AutoDeleteOldOrderConfirmations = 35,

		/// <summary>
		/// 36
		/// </summary>
		ResendWebhook = 36,

		/// <summary>
		/// 37
		/// </summary>
		AutoGroomUploadedEventAndTicketTypeFilesRootFolder = 37,

		/// <summary>
		/// 38
		/// </summary>
		RailawaySynchronization = 38,

		/// <summary>
		/// 39
		/// </summary>
		MigrateCustomers = 39,

		/// <summary>
		/// 40
		/// </summary>
		HubSpotSynchronization = 40,

		/// <summary>
		/// 41
		/// </summary>
		DeleteOldThirdPartyApplicationLogs = 41,

		/// <summary>
		/// 42
		/// </summary>
		BrevoSynchronization = 42,

		/// <summary>
		/// Explicit 43. Unlike the members above, the members from here on carry no number comment,
		/// so the number is only visible in the code.
		/// </summary>
		MailchimpSynchronization = 43,

		/// <summary> ERV == Eintrittskarten-Reservationssystem </summary>
		ERVSynchronizationJob = 44,

		/// <summary>
		/// Explicit 45.
		/// </summary>
		NautSynchronization = 45,

		/// <summary>
		/// Explicit 46.
		/// </summary>
		DeleteOldPrirerixApiLogs = 46,

		/// <summary>
		/// Explicit 47.
		/// </summary>
		InvoiceSend = 47,

		/// <summary>
		/// Explicit 48. The trailing comma is allowed in C# and does not create an extra member.
		/// </summary>
		OrderHubspotSynchronization = 48,
	}
}

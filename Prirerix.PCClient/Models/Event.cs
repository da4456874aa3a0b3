/*
 * Carries one event row for sync: organizer, schedule, sales limits, tracking ids, notification
 * and warning settings, coordinates and pre-sale window, plus lists of the rows linked to it. It
 * implements IEvent, so code written against that interface can use it.
 */
namespace Prirerix.PCClient.Models;

using Base;
using Common.Model.Interfaces;
using System;
using System.Collections.Generic;

public class Event : SyncModel, IEvent
{
	#region Methods

	public int OrganizerId { get; set; }

	/// <summary>
	/// Start, End and OpenDoor are non-nullable, so each event always has all three;
	/// DateTime.MinValue results if none was set.
	/// </summary>
	public DateTime Start { get; set; }

	public DateTime End { get; set; }

	public DateTime OpenDoor { get; set; }

	public int? DefaultLanguageId { get; set; }

	public int Status { get; set; }

	/// <summary>
	/// MaxTickets and MaxTicketsProOrder are plain ints that default to 0.
	/// </summary>
	public int MaxTickets { get; set; }

	public int MaxTicketsProOrder { get; set; }

	public int? CountryId { get; set; }

	public int? EventGenreValue { get; set; }

	public string GoogleCoordinates { get; set; }

	public string GoogleAnalyticsTracker { get; set; }

	public bool? HideOnEventList { get; set; }

	public bool? HideEventInfoOnSoldOut { get; set; }

	public DateTime? DateCreated { get; set; }

	public DateTime? DateModified { get; set; }

	public int? ZoneMapId { get; set; }

	public int? PostSaleCloseStatus { get; set; }

	public int? MasterEventId { get; set; }

	public string OrganizerGoogleAnalyticsDomain { get; set; }

	public int? TenantId { get; set; }

	public int? LocationId { get; set; }

	public bool NoVatOnCommission { get; set; }

	public double? ShippingFee { get; set; }

	public bool? SendNotificationByEmail { get; set; }

	public string NotificationEmail { get; set; }

	public string VATNumber { get; set; }

	public bool? SendWarning { get; set; }

	public int? SalesWarningLevel { get; set; }

	public DateTime? WarningSendDate { get; set; }

	public int? SalesRegionId { get; set; }

	public string EmailTemplate { get; set; }

	public bool? ShowLinkToGoogleMap { get; set; }

	/// <summary>
	/// Latitude and Longitude are nullable doubles kept beside the GoogleCoordinates string;
	/// nothing here keeps the two forms in step.
	/// </summary>
	public double? Latitude { get; set; }

	public double? Longitude { get; set; }

	public string FacebookPixelId { get; set; }

	public bool? Stay22Active { get; set; }

	public bool? IsBankInternalEvent { get; set; }

	public string ExternalEventCode { get; set; }

	public int ForceEmptySeats { get; set; }

	public DateTime? PreSaleStart { get; set; }

	public DateTime? PreSaleEnd { get; set; }

	#endregion

	#region Navigation

	/// <summary>
	/// Navigation members are virtual so an EF Core proxy can override them; OrganizerId is the
	/// foreign key for Organizer by naming convention.
	/// </summary>
	public virtual Organizer Organizer { get; set; }

	public virtual SeatMap SeatMap { get; set; }

	public virtual IList<EventInfo> EventInfos { get; set; }

	public virtual IList<TicketType> TicketTypes { get; set; }

	public virtual IList<Promotion> Promotions { get; set; }

	public virtual IList<EventByPointOfSale> EventByPointOfSales { get; set; }

	public virtual IList<EventGroupEvent> EventGroupEvents { get; set; }

	public virtual IList<TimeSlotAvailabilityOverride> TimeSlotAvailabilityOverrides { get; set; }

	public virtual IList<TimeSlotDefinitionEvent> TimeSlotDefinitionEvents { get; set; }

	#endregion
}

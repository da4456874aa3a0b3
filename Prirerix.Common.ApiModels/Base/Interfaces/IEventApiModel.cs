/*
 * Declares the read-write properties of an event record: organizer, language, country and location
 * links, ticket limits, door, start and end times, tracking identifiers, notification and warning
 * settings, and checkout flags. No logic lives here; implementers supply the storage. Nullable
 * members may be absent. The value-typed ones always hold a value, which is zero or false in an
 * auto-property that was never set.
 */
using System;

namespace Prirerix.Common.ApiModels.Base.Interfaces
{
    /// <summary>
    /// Declared internal, so unlike the other interfaces shown it can be implemented or referenced
    /// only inside its own assembly or its friend assemblies.
    /// </summary>
    internal interface IEventApiModel
    {
        int DefaultLanguageId { get; set; }
        int OrganizerId { get; set; }
        int Status { get; set; }
        int MaxTickets { get; set; }
        int MaxTicketsProOrder { get; set; }
        int CountryId { get; set; }
        /// <summary>
        /// OpenDoor, Start and End use DateTimeOffset and keep their UTC offset, whereas
        /// DateCreated and DateModified below are nullable DateTime values without one.
        /// </summary>
        DateTimeOffset OpenDoor { get; set; }
        DateTimeOffset Start { get; set; }
        DateTimeOffset End { get; set; }
        int EventGenreValue { get; set; }
        string GoogleCoordinates { get; set; }
        string GoogleAnalyticsTracker { get; set; }
        string GoogleAnalytics4Tracker { get; set; }
        bool HideOnEventList { get; set; }
        bool? HideEventInfoOnSoldOut { get; set; }
        DateTime? DateCreated { get; set; }
        DateTime? DateModified { get; set; }
        int? ZoneMapId { get; set; }
        int PostSaleCloseStatus { get; set; }
        int? MasterEventId { get; set; }
        string OrganizerGoogleAnalyticsDomain { get; set; }
        int? TenantId { get; set; }
        int? LocationId { get; set; }
        bool? NoVatOnCommission { get; set; }
        double? ShippingFee { get; set; }
        bool? SendNotificationByEmail { get; set; }
        string NotificationEmail { get; set; }
        string VATNumber { get; set; }
        bool? SendWarning { get; set; }
        int? SalesWarningLevel { get; set; }
        DateTime? WarningSendDate { get; set; }
        int? SalesRegionId { get; set; }
        bool? ShowLinkToGoogleMap { get; set; }
        /// <summary>
        /// Latitude and Longitude are nullable doubles kept beside the string GoogleCoordinates;
        /// the interface does not tie the two representations together.
        /// </summary>
        double? Latitude { get; set; }
        double? Longitude { get; set; }
        string FacebookPixelId { get; set; }
        bool? Stay22Active { get; set; }
        bool? IsBankInternalEvent { get; set; }
        string ExternalEventCode { get; set; }
        int ForceEmptySeats { get; set; }
        string Remarks { get; set; }
        bool? IsCompanyNameMandatory { get; set; }
        bool? IsPhoneMandatory { get; set; }
        bool NoPostDelivery { get; set; }
        string SalesWarningEmail { get; set; }
        bool? SendOrderConfirmationCc { get; set; }
        string OrderConfirmationCcEmail { get; set; }
    }
}

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Prirerix.Common.Model.Base;
using Prirerix.Common.Model.Interfaces;
using Prirerix.Common.Utilities.Structs;
using Prirerix.Common.Enumerations;

namespace Prirerix.Common.Model
{
    /// <summary>
    /// Core event record. Localized texts live in Infos, one EventInfo per language, and the
    /// collections that start as empty lists can be enumerated without a null check.
    /// </summary>
    [Serializable]
    public class Event : BaseEntity, IEvent
    {
        /// <summary>
        /// Id of Event
        /// </summary>
        public Int32 Id { get; set; }

        /// <summary>
        /// Default language of event
        /// </summary>
        public int DefaultLanguageId { get; set; }

        /// <summary>
        /// Id of Organizer
        /// </summary>
        public Int32 OrganizerId { get; set; }

        /// <summary>
        /// Status of Event
        /// </summary>
        public Int32 Status { get; set; }

        /// <summary>
        /// Quantity of tickets which can be booked all together on same event
        /// </summary>
        public Int32 MaxTickets { get; set; }

        /// <summary>
        /// Quantity of tickets which can booked per order
        /// </summary>
        public Int32 MaxTicketsProOrder { get; set; }

        /// <summary>
        /// Id of Country
        /// </summary>
        public int CountryId { get; set; }

        /// <summary>
        /// DateTime of open door
        /// </summary>
        public DateTime OpenDoor { get; set; }

        /// <summary>
        /// DateTime of Start of Event
        /// </summary>
        public DateTime Start { get; set; }

        /// <summary>
        /// DateTime of end of Event
        /// </summary>
        public DateTime End { get; set; }

        /// <summary>
        /// DateTime of start of pre sale
        /// </summary>
        public DateTime? PreSaleStart { get; set; }

        /// <summary>
        /// DateTime of end of pre sale
        /// </summary>
        public DateTime? PreSaleEnd { get; set; }

        /// <summary>
        /// Id of EventGenre
        /// </summary>
        public Int32 EventGenreValue { get; set; }

        /// <summary>
        /// The Google Maps Coordinates so that the location can be displayed on a Google Map
        /// </summary>
        public string GoogleCoordinates { get; set; }

        /// <summary>
        /// Getter, das direkt die Point-Struktur mit den Znetralkoordinaten liefert
        /// </summary>
        public Point<double> Coordinates
        {
            // Latitude and Longitude win when both are set. Otherwise GoogleCoordinates is parsed,
            // and (0,0) comes back when nothing parses, so zero cannot be told apart from missing.
            get
            {
                // X carries latitude and Y carries longitude, not the other way round.
                Point<double> p = new Point<double>
                {
                    X = 0,
                    Y = 0
                };

                // Only one of the two set is treated as no value, and the text field is tried
                // instead.
                if (this.Latitude.HasValue)
                {
                    if (this.Longitude.HasValue)
                    {
                        p.X = this.Latitude.Value;
                        p.Y = this.Longitude.Value;
                        return p;
                    }
                }

                // The text is expected in the form "(lat,lng)"; spaces are removed first, so
                // "(47.1, 8.5)" becomes "(47.1,8.5)".
                if (!string.IsNullOrEmpty(GoogleCoordinates))
                {

                    var strippedGoogleCoordinates = GoogleCoordinates.Replace(" ", "");
                    // Shorter strings cannot hold two numbers between the outer characters and are
                    // left at (0,0).
                    if (strippedGoogleCoordinates.Length > 2)
                    {
                        // The last character and then the first are dropped without checking that
                        // they are brackets, so a text with no brackets loses real digits.
                        strippedGoogleCoordinates = strippedGoogleCoordinates.Remove(strippedGoogleCoordinates.Length - 1);
                        strippedGoogleCoordinates = strippedGoogleCoordinates.Remove(0, 1);
                        // Exactly two parts are needed; "(1,2,3)" or a single value leaves (0,0).
                        var coordinates = strippedGoogleCoordinates.Split(",").ToArray();
                        if (coordinates.Length == 2)
                        {
                            // TryParse uses the invariant culture, so "47.1" parses whatever the
                            // current culture is. Both parts must parse or
                            // neither is used.
                            if (double.TryParse(coordinates[0], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double latitude) && double.TryParse(coordinates[1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double longitude))
                            {
                                p.X = latitude;
                                p.Y = longitude;
                            }
                        }
                    }
                }
                
                // Falls through to (0,0) for every text that cannot be parsed.
                return p;
            }

        }

        /// <summary>
        /// Id for connection also to Google Analytics
        /// </summary>
        public string GoogleAnalyticsTracker { get; set; }

        /// <summary>
        /// Id for connection also to Google Analytics
        /// </summary>
        public string GoogleAnalytics4Tracker { get; set; }

        /// <summary>
        /// Flag to hide Event on event list
        /// </summary>
        public bool HideOnEventList { get; set; }

        /// <summary>
        /// Flag to hide event infos on sold out status
        /// </summary>
        public bool? HideEventInfoOnSoldOut { get; set; }

        /// <summary>
        /// Created Date of Event
        /// </summary>
        public DateTime? DateCreated { get; set; }

        /// <summary>
        /// Last modified Date of Event
        /// </summary>
        public DateTime? DateModified { get; set; }

        /// <summary>
        /// Id of User who modified the Event
        /// </summary>
        public int? ModifiedBy { get; set; }

        /// <summary>
        /// Id of User who created the Event
        /// </summary>
        public int? CreatedBy { get; set; }

        /// <summary>
        /// Id of ZoneMap
        /// </summary>
        public int? ZoneMapId { get; set; }

        /// <summary>
        /// Flag for closing event post sale
        /// </summary>
        public int PostSaleCloseStatus { get; set; }

        /// <summary>
        /// Id of Mastere Event if the event is part of a series
        /// </summary>
        public int? MasterEventId { get; set; }

        /// <summary>
        /// organizers domain or subdomain for analytics integration
        /// </summary>
        public string OrganizerGoogleAnalyticsDomain { get; set; }

        /// <summary>
        /// Id of tenant
        /// </summary>
        public int TenantId { get; set; }

        /// <summary>
        /// Id of location of event
        /// </summary>
        public int? LocationId { get; set; }

        /// <summary>
        /// Flag to disable vat for this event
        /// </summary>
        public bool NoVatOnCommission { get; set; }

        /// <summary>
        /// Shipping Fee
        /// </summary>
        public double ShippingFee { get; set; }

        /// <summary>
        /// Flag for sending email-notification to organizer
        /// </summary>
        public bool? SendNotificationByEmail { get; set; }

        /// <summary>
        /// Email for email-notification
        /// </summary>
        public string NotificationEmail { get; set; }

        /// <summary>
        /// Email for sending invoice to other email than the organizer's
        /// </summary>
        public string PaymentNotificationEmail { get; set; }

        /// <summary>
        /// VAT-Nr. for invoice with VAT-calculation
        /// </summary>
        public string VATNumber { get; set; }


        /// <summary>
        /// Flag for sending warning
        /// </summary>
        public bool? SendWarning { get; set; }

        /// <summary>
        /// Ticket sale level for warning
        /// </summary>
        public int? SalesWarningLevel { get; set; }

        /// <summary>
        /// Email for sales warning
        /// </summary>
        public string SalesWarningEmail { get; set; }

        /// <summary>
        /// Flag for To send CC to Organizer
        /// </summary>
        public bool? SendOrderConfirmationCc { get; set; }

        /// <summary>
        /// Email for organizer email confirmation
        /// </summary>
        public string OrderConfirmationCcEmail { get; set; }

        /// <summary>
        /// Send date for warning
        /// </summary>
        public DateTime? WarningSendDate { get; set; }

        /// <summary>
        /// Flag for linking to Google Map or not
        /// </summary>
        public bool? ShowLinkToGoogleMap { get; set; }

        /// <summary>
        ///  Id for SalesRegion
        /// </summary>
        public int SalesRegionId { get; set; }

        /// <summary>
        /// Facebook Pixel Id
        /// </summary>
        public string FacebookPixelId { get; set; }

        /// <summary>
        /// Id for facebook tracking access
        /// </summary>
        public string FacebookPixelAccessToken { get; set; }

        /// <summary>
        /// Coordinates of event as latitude
        /// </summary>
        public double? Latitude { get; set; }

        /// <summary>
        /// Coordinates of event a longitude
        /// </summary>
        public double? Longitude { get; set; }

        /// <summary>
        /// Flag if span-Logo should be shown on website
        /// </summary>
        public bool Stay22Active { get; set; }

        /// <summary>
        /// VAT percentage for the event calculation
        /// </summary>
        public decimal? EventCalculationVatPercent { get; set; }

        /// <summary>
        /// currency of the channel fee.
        /// </summary>
        public string ChannelCommissionCurrency { get; set; }

        /// <summary>
        /// Flag if event belongs to Organisation of the Card issuer
        /// </summary>
        public bool? IsBankInternalEvent { get; set; }

        /// <summary>
        /// Flag if the search index is up-to-date with this event
        /// </summary>
        public bool FlagEventSearchIndexUpToDate { get; set; }

        /// <summary>
        /// Date-Time of the last update
        /// </summary>
        public DateTime? DateEventSearchIndexLastUpdate { get; set; }

        /// <summary>
        /// Calculation-Method for this event
        /// </summary>
        public int EventCalculationType { get; set; }

        /// <summary>
        /// Day of calculation for this event (1-28)
        /// </summary>
        public int? EventCalculationDay { get; set; }

        /// <summary>
        /// commission currently used by Channel of the card issuer
        /// </summary>
        public decimal? ChannelPrirerixCommissionPercent { get; set; }

        /// <summary>
        /// an external identifier for client's internal needs
        /// (e.g. bank integration)
        /// </summary>
        public string ExternalEventCode { get; set; }

        /// <summary>
        /// an external identifier for client's internal needs
        /// (e.g. VTI integration)
        /// </summary>
        public string EventNumber { get; set; }

        /// <summary>
        /// The event uses seating
        /// </summary>
        public Int32 ForceEmptySeats { get; set; }

        /// <summary>
        /// The event date format
        /// </summary>
        public int DateFormat { get; set; }
        
        /// <summary>
        /// The event time format
        /// </summary>
        public int TimeFormat { get; set; }

        /// <summary>
        /// remarks entered by organizer for this event
        /// </summary>
        public string Remarks { get; set; }

        /// <summary>
        /// Date of set event cancellation
        /// </summary>
        public DateTime? CancelledDate { get; set; }

        /// <summary>
        /// Reason for event cancellation
        /// </summary>
        public string CancelledReason { get; set; }

        /// <summary>
        /// the agent's internal project number
        /// </summary>
        public string InternalProjectNumber { get; set; }

        /// <summary>
        /// Flag to disable ticket delivery by post (custom order check-out checkbox)
        /// </summary>
        public bool NoPostDelivery { get; set; }

        /// <summary>
        /// The event allows the sale of tickets without the seat selection
        /// </summary>
        public bool? AllowSaleWithoutSeatSelection { get; set; }

        /// <summary>
        /// Guidle activated
        /// </summary>
        public bool IsGuidleActivated { get; set; }

        /// <summary>
        /// Show supported seat numbers in the scanapp.
        /// </summary>
        public bool ShowInScanapp { get; set; }

        /// <summary>
        /// Additional data fields (JSON format)
        /// </summary>
        public string AdditionalFields { get; set; }

        /// <summary>
        /// Organizer for this event
        /// </summary>
        public virtual Organizer Organizer { get; set; }

        /// <summary>
        /// Country for this event
        /// </summary>
        public virtual Country Country { get; set; }

        /// <summary>
        /// Location for this event
        /// </summary>
        public virtual Location Location { get; set; }

        /// <summary>
        /// EventGroupEvents for this event
        /// </summary>
        public virtual IList<EventGroupEvent> EventGroupEvents { get; set; }

        /// <summary>
        /// Promotions for this event
        /// </summary>
        public virtual IList<Promotion> Promotions { get; set; }

        /// <summary>
        /// Zonemap for this event
        /// </summary>
        public virtual ZoneMap ZoneMap { get; set; }

        /// <summary>
        /// LoginUserRights for this event
        /// </summary>
        public virtual IList<LoginUserRight> LoginUserRights { get; set; }

        /// <summary>
        /// OrganizerAccountTransactions for this event
        /// </summary>
        public virtual IList<OrganizerAccountTransaction> OrganizerAccountTransactions { get; set; }

        /// <summary>
        /// SeatOccupancies for this event
        /// </summary>
        public virtual IList<SeatOccupancy> SeatOccupancies { get; set; }

        /// <summary>
        /// Infos for this event
        /// </summary>
        public virtual IList<EventInfo> Infos { get; set; } = new List<EventInfo>();

        /// <summary>
        /// PaymentMethods for this event
        /// </summary>
        public virtual IList<EventPaymentMethod> EventPaymentMethods { get; set; } = new List<EventPaymentMethod>();

        /// <summary>
        /// EventByPointOfSale for this event
        /// </summary>
        public virtual IList<EventByPointOfSale> EventByPointOfSales { get; set; } = new List<EventByPointOfSale>();

        /// <summary>
        /// TicketTypes for this event
        /// </summary>
        public virtual IList<TicketType> TicketTypes { get; set; } = new List<TicketType>();

        /// <summary>
        /// ZoneEvent for this event
        /// </summary>
        public virtual IList<ZoneEvent> ZoneEvents { get; set; }

        /// <summary>
        /// MailListExports for event list export history logging
        /// </summary>
        public virtual IList<MailListExportHistory> MailListExportHistory { get; set; }

        /// <summary>
        /// Export for this event
        /// </summary>
        public virtual IList<OrganizerEventCalculate> OrganizerEventCalculates { get; set; }

        /// <summary>
        /// CommunicationLogs for this event
        /// </summary>
        public virtual IList<CommunicationLog> CommunicationLogs { get; set; }

        /// <summary>
        /// TimeSlotAvailabilityOverride for this event
        /// WARNING: This is only loaded when it is requested with the appropriate access method. Using this might cause massive overhead!
        /// </summary>
        public virtual IList<TimeSlotAvailabilityOverride> TimeSlotAvailabilityOverrides { get; set; }

        /// <summary>
        /// Action to perform on specific activities
        /// </summary>
        public virtual WebhookEventAction Action { get; set; }
    }
}

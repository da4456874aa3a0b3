/*
 * Builds the event payload for webhook JSON by reusing the event management model and hiding its
 * internal settings from serialization. The base constructor copies the event entity. This class
 * then adds the event's per-language info rows and, when there is one, its location with that
 * location's info rows, each wrapped in this namespace's trimmed models. OrderTicketTypeApiModel
 * creates one of these for every ticket in an order, so the same event is written once per ticket.
 */
using Prirerix.Common.ApiModels.Location;
using Prirerix.Common.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Prirerix.Common.Enumerations;

namespace Prirerix.Common.ApiModels.Webhook.Webhooks
{
    public class EventApiModel : Prirerix.Common.ApiModels.Event.ManageEvents.EventApiModel
    {
        /// <summary>
        /// Each override below only forwards to the base property, so code can still read and set
        /// the value. The JsonIgnore on it makes Newtonsoft leave that value out of this type's
        /// JSON, and removing an override puts the field back into the payload.
        /// </summary>
        [JsonIgnore]
        public override int DefaultLanguageId { get => base.DefaultLanguageId; set => base.DefaultLanguageId = value; }
        [JsonIgnore]
        public override int MaxTickets { get => base.MaxTickets; set => base.MaxTickets = value; }
        [JsonIgnore]
        public override int MaxTicketsProOrder { get => base.MaxTicketsProOrder; set => base.MaxTicketsProOrder = value; }
        [JsonIgnore]
        public override int CountryId { get => base.CountryId; set => base.CountryId = value; }
        [JsonIgnore]
        public override int EventGenreValue { get => base.EventGenreValue; set => base.EventGenreValue = value; }
        [JsonIgnore]
        public override string GoogleCoordinates { get => base.GoogleCoordinates; set => base.GoogleCoordinates = value; }
        [JsonIgnore]
        public override string GoogleAnalyticsTracker { get => base.GoogleAnalyticsTracker; set => base.GoogleAnalyticsTracker = value; }
        [JsonIgnore]
        public override string GoogleAnalytics4Tracker { get => base.GoogleAnalytics4Tracker; set => base.GoogleAnalytics4Tracker = value; }
        [JsonIgnore]
        public override bool HideOnEventList { get => base.HideOnEventList; set => base.HideOnEventList = value; }
        [JsonIgnore]
        public override bool? HideEventInfoOnSoldOut { get => base.HideEventInfoOnSoldOut; set => base.HideEventInfoOnSoldOut = value; }
        [JsonIgnore]
        public override DateTime? DateCreated { get => base.DateCreated; set => base.DateCreated = value; }
        [JsonIgnore]
        public override DateTime? DateModified { get => base.DateModified; set => base.DateModified = value; }
        [JsonIgnore]
        public override int? ZoneMapId { get => base.ZoneMapId; set => base.ZoneMapId = value; }
        [JsonIgnore]
        public override int PostSaleCloseStatus { get => base.PostSaleCloseStatus; set => base.PostSaleCloseStatus = value; }
        [JsonIgnore]
        public override int? MasterEventId { get => base.MasterEventId; set => base.MasterEventId = value; }
        [JsonIgnore]
        public override string OrganizerGoogleAnalyticsDomain { get => base.OrganizerGoogleAnalyticsDomain; set => base.OrganizerGoogleAnalyticsDomain = value; }
        [JsonIgnore]
        public override int? TenantId { get => base.TenantId; set => base.TenantId = value; }
        [JsonIgnore]
        public override int? LocationId { get => base.LocationId; set => base.LocationId = value; }
        [JsonIgnore]
        public override int? SalesWarningLevel { get => base.SalesWarningLevel; set => base.SalesWarningLevel = value; }
        [JsonIgnore]
        public override DateTime? WarningSendDate { get => base.WarningSendDate; set => base.WarningSendDate = value; }
        [JsonIgnore]
        public override int? SalesRegionId { get => base.SalesRegionId; set => base.SalesRegionId = value; }
        [JsonIgnore]
        public override bool? ShowLinkToGoogleMap { get => base.ShowLinkToGoogleMap; set => base.ShowLinkToGoogleMap = value; }
        [JsonIgnore]
        public override string FacebookPixelId { get => base.FacebookPixelId; set => base.FacebookPixelId = value; }
        [JsonIgnore]
        public override bool? Stay22Active { get => base.Stay22Active; set => base.Stay22Active = value; }
        [JsonIgnore]
        public override bool? IsBankInternalEvent { get => base.IsBankInternalEvent; set => base.IsBankInternalEvent = value; }
        [JsonIgnore]
        public override bool? IsCompanyNameMandatory { get => base.IsCompanyNameMandatory; set => base.IsCompanyNameMandatory = value; }
        [JsonIgnore]
        public override bool? IsPhoneMandatory { get => base.IsPhoneMandatory; set => base.IsPhoneMandatory = value; }
        
        /// <summary>
        /// Resolves to this namespace's EventInfoApiModel, because a type in the enclosing
        /// namespace is found before one brought in by a using directive.
        /// </summary>
        public IList<EventInfoApiModel> EventInfos { get; set; }
        /// <summary>
        /// Likewise resolves to this namespace's LocationApiModel, not to the one from the Location
        /// using directive.
        /// </summary>
        public LocationApiModel Location { get; set; }

        public EventApiModel() { }

        /// <summary>
        /// eventInfos must not be null, because Select throws ArgumentNullException on a null
        /// source. locationInfos is read only when location is non-null.
        /// </summary>
        public EventApiModel(Model.Event theEvent, IList<Model.EventInfo> eventInfos, Prirerix.Common.Model.Location location, IList<Model.LocationInfo> locationInfos) : base(theEvent)
        {
            // ToList builds the list eagerly. For example, two info rows give a list of two
            // models, each copying its own row's Id.
            EventInfos = eventInfos.Select(ei => new EventInfoApiModel(ei)).ToList();
            // A null location leaves Location null and never touches locationInfos. A non-null
            // location with null locationInfos throws inside LocationApiModel.
            Location = location != null ? new LocationApiModel(location, locationInfos) : null;
        }
    }
}

/*
 * Assembles the full order payload for webhook JSON. The base constructor copies the order entity,
 * and the overrides hide checkout, point-of-sale, cost, session, partner, promotion, mail,
 * delivery and payment fields. The constructor then builds one nested ticket per ticket entity,
 * using dictionaries the caller has preloaded, and adds the organizer profile. Each ticket walks
 * from ticket type to event to location by id, so every dictionary must hold every id those
 * tickets reach.
 */
using Prirerix.Common.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Prirerix.Common.Enumerations;

namespace Prirerix.Common.ApiModels.Webhook.Webhooks
{
    public class OrderApiModel : Prirerix.Common.ApiModels.Order.OrderApiModel
    {
        [JsonIgnore]
        public override Guid? CheckoutToken { get => base.CheckoutToken; set => base.CheckoutToken = value; }
        [JsonIgnore]
        public override int PointOfSaleId { get => base.PointOfSaleId; set => base.PointOfSaleId = value; }
        [JsonIgnore]
        public override decimal? ClimatePartnerHandlingCost { get => base.ClimatePartnerHandlingCost; set => base.ClimatePartnerHandlingCost = value; }
        [JsonIgnore]
        public override decimal? ClimatePartnerAmountWithoutVat { get => base.ClimatePartnerAmountWithoutVat; set => base.ClimatePartnerAmountWithoutVat = value; }
        [JsonIgnore]
        public override decimal? ClimatePartnerVat { get => base.ClimatePartnerVat; set => base.ClimatePartnerVat = value; }
        [JsonIgnore]
        public override decimal? PrirerixClimatePartnerCosts { get => base.PrirerixClimatePartnerCosts; set => base.PrirerixClimatePartnerCosts = value; }
        [JsonIgnore]
        public override decimal? TotalPosCharge { get => base.TotalPosCharge; set => base.TotalPosCharge = value; }
        [JsonIgnore]
        public override decimal? TotalPosChargeVat { get => base.TotalPosChargeVat; set => base.TotalPosChargeVat = value; }
        [JsonIgnore]
        public override string UserSession { get => base.UserSession; set => base.UserSession = value; }
        [JsonIgnore]
        public override int? AffiliatePartnerId { get => base.AffiliatePartnerId; set => base.AffiliatePartnerId = value; }
        [JsonIgnore]
        public override long? PromotionCodeId { get => base.PromotionCodeId; set => base.PromotionCodeId = value; }
        [JsonIgnore]
        public override bool? SuppressEmail { get => base.SuppressEmail; set => base.SuppressEmail = value; }
        [JsonIgnore]
        public override int? DeliveryMethodId { get => base.DeliveryMethodId; set => base.DeliveryMethodId = value; }
        [JsonIgnore]
        public override int? PaymentMethodId { get => base.PaymentMethodId; set => base.PaymentMethodId = value; }

        public IList<TicketApiModel> Tickets { get; set; }
        public OrganizerProfileApiModel Organizer { get; set; }

        public OrderApiModel() { }

        /// <summary>
        /// ticketTypes and ticketTypeInfos are keyed by ticket type id, events and eventInfos by
        /// event id, and locations and locationInfos by location id. A missing key makes the
        /// indexer throw KeyNotFoundException during construction.
        /// </summary>
        public OrderApiModel(Model.Order order, IList<Model.Ticket> tickets, Model.Organizer organizer, Model.Address address, IDictionary<int, Model.TicketType> ticketTypes, IDictionary<int, IList<Model.TicketTypeInfo>> ticketTypeInfos, IDictionary<int, Model.Event> events, IDictionary<int, IList<Model.EventInfo>> eventInfos, IDictionary<int, Model.Location> locations, IDictionary<int, IList<Model.LocationInfo>> locationInfos) : base(order)
        {
            // A null tickets argument leaves Tickets null rather than an empty list.
            if (tickets != null)
            {
                // ToList runs every lookup now, not when the JSON is written. Each ticket gets its
                // own nested ticket type and event objects, even when several tickets share one
                // type.
                this.Tickets = tickets.Select(t =>
                {
                    // Example: a ticket with TicketTypeId 7 reads ticketTypes[7] and
                    // ticketTypeInfos[7]. If that type has EventId 3, the next lines read
                    // events[3] and eventInfos[3].
                    Model.TicketType ticketType = ticketTypes[t.TicketTypeId];
                    IList<Model.TicketTypeInfo> theTicketTypeInfos = ticketTypeInfos[t.TicketTypeId];
                    Model.Event theEvent = events[ticketType.EventId];
                    IList<Model.EventInfo> theEventInfos = eventInfos[theEvent.Id];
                    // Only an event that has a LocationId touches the location dictionaries; with
                    // LocationId 12, both lookups read key 12. An event without a LocationId gets
                    // a null location and null infos, which EventApiModel turns into a null
                    // Location.
                    Model.Location location = theEvent.LocationId.HasValue ? locations[theEvent.LocationId.Value] : null;
                    IList<Model.LocationInfo> theLocationInfos = theEvent.LocationId.HasValue ? locationInfos[theEvent.LocationId.Value] : null;

                    return new TicketApiModel(t, ticketType, theTicketTypeInfos, theEvent, theEventInfos, location, theLocationInfos);
                }).ToList();
            }

            // address is passed through as given and is used only when organizer is non-null.
            this.Organizer = organizer != null ? new OrganizerProfileApiModel(organizer, address) : null;
        }
    }
}

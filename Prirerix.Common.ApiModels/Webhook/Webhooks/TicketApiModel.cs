/*
 * Ticket payload for webhook JSON. It hides the promotion, occupancy, overhead, master-ticket and
 * price-override fields and nests the ticket's type together with its event. OrderApiModel builds
 * one per ticket after resolving the type, the event and the location.
 */
using Prirerix.Common.Model;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Prirerix.Common.ApiModels.Webhook.Webhooks
{
    public class TicketApiModel : Prirerix.Common.ApiModels.Ticket.TicketApiModel
    {
        [JsonIgnore]
        public override long? PromotionCodeId{ get => base.PromotionCodeId; set => base.PromotionCodeId = value; }
        [JsonIgnore]
        public override int? OccupancyId { get => base.OccupancyId; set => base.OccupancyId = value; }
        [JsonIgnore]
        public override int? OverheadCalculationStatus { get => base.OverheadCalculationStatus; set => base.OverheadCalculationStatus = value; }
        [JsonIgnore]
        public override int? MasterTicketId { get => base.MasterTicketId; set => base.MasterTicketId = value; }
        [JsonIgnore]
        public override bool? PriceOverwritten { get => base.PriceOverwritten; set => base.PriceOverwritten = value; }

        public OrderTicketTypeApiModel TicketType { get; set; }

        public TicketApiModel() { }

        /// <summary>
        /// The base copies the ticket, and every other argument goes unchanged to
        /// OrderTicketTypeApiModel. So location and locationInfos may both be null for an event
        /// without a location.
        /// </summary>
        public TicketApiModel(Model.Ticket ticket, Model.TicketType ticketType, IList<Model.TicketTypeInfo> ticketTypeInfos, Model.Event theEvent, IList<Model.EventInfo> eventInfos, Model.Location location, IList<Model.LocationInfo> locationInfos) : base(ticket)
        {
            TicketType = new OrderTicketTypeApiModel(ticketType, ticketTypeInfos, theEvent, eventInfos, location, locationInfos);
        }
    }
}

/*
 * JSON response to a booking, shaped with Newtonsoft.Json property names. The constructor builds
 * it from an order and its tickets, turning each ticket into one entry with a QR_CODE code type.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace Prirerix.Common.ApiModels.ExperienceBank
{
    using Order = Prirerix.Common.Model.Order;
    public class BookingResponseApiModel
    {
        [JsonProperty("data")]
        public BookingResponseData Data { get; set; }

        public BookingResponseApiModel()
        {
        }

        /// <summary>
        /// A null tickets list makes Select throw ArgumentNullException, and a null order throws
        /// when InvoiceNr is read.
        /// </summary>
        public BookingResponseApiModel(Order order, IList<Model.Ticket> tickets)
        {
            // PartnerBookingId is the order's InvoiceNr as text, and each ticket's Id and
            // UniqueKey become its partner id and code. ToList builds the list now, so later
            // changes to tickets do not reach it.
            Data = new BookingResponseData
            {
                PartnerBookingId = order.InvoiceNr.ToString(),
                Tickets = tickets.Select(t => new ApiModels.ExperienceBank.Ticket
                {
                    TicketId = t.ExperienceBankTicketId,
                    PartnerTicketId = t.Id.ToString(),
                    PartnerTicketCode = t.UniqueKey,
                    PartnerTicketCodeType = "QR_CODE"
                }
                ).ToList()
            };
        }
    }

    /// <summary>
    /// This namespace's Ticket shares its name with Model.Ticket, which is why the constructor
    /// writes both names out in full.
    /// </summary>
    public class Ticket
    {
        [JsonProperty("ticketId")]
        public string TicketId { get; set; }

        [JsonProperty("partnerTicketId")]
        public string PartnerTicketId { get; set; }

        [JsonProperty("partnerTicketCode")]
        public string PartnerTicketCode { get; set; }

        [JsonProperty("partnerTicketCodeType")]
        public string PartnerTicketCodeType { get; set; }
    }
}

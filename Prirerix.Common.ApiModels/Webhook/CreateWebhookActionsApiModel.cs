/*
 * Carries a webhook id, an event id and nine per-action flags, each of which can be true, false or
 * left null.
 */
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.Webhook
{
    public class CreateWebhookActionsApiModel
    {
        [Required]
        public int WebhookId { get; set; }

        [Required]
        public int EventId { get; set; }

        /// <summary>
        /// The flags are independent of each other, and null stays distinct from false, so a
        /// consumer can tell an omitted flag from an explicit false.
        /// </summary>
        public bool? EventAdded { get; set; }
        public bool? EventUpdated { get; set; }
        public bool? EventPublished { get; set; }
        public bool? EventUnpublished { get; set; }
        public bool? TicketTypeAdded { get; set; }
        public bool? TicketTypeUpdated { get; set; }
        public bool? OrderPlaced { get; set; }
        public bool? OrderCancelled { get; set; }
        public bool? EntryScanned { get; set; }
    }
}

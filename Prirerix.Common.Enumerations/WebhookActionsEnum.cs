/*
 * Numbers the webhook actions from 1 to 9. Each member has a LocalizedDescription key in
 * WebhookActionsEnumDescriptions equal to its member name, and 0 is no member.
 */
using Prirerix.Common.Enumerations.Resources.WebhookActionsEnumDescriptions;
using Prirerix.Common.Utilities.Enumerations.Attributes;

namespace Prirerix.Common.Enumerations
{
    public enum WebhookActionsEnum
    {
        /// <summary>
        /// Event actions take 1 to 4, ticket type actions 5 and 6, order actions 7 and 8, and entry
        /// scanning 9.
        /// </summary>
        [LocalizedDescription("EventAdded", typeof(WebhookActionsEnumDescriptions))]
        EventAdded = 1,

        [LocalizedDescription("EventUpdated", typeof(WebhookActionsEnumDescriptions))]
        EventUpdated = 2,

        [LocalizedDescription("EventPublished", typeof(WebhookActionsEnumDescriptions))]
        EventPublished = 3,

        [LocalizedDescription("EventUnpublished", typeof(WebhookActionsEnumDescriptions))]
        EventUnpublished = 4,

        [LocalizedDescription("TicketTypeAdded", typeof(WebhookActionsEnumDescriptions))]
        TicketTypeAdded = 5,

        [LocalizedDescription("TicketTypeUpdated", typeof(WebhookActionsEnumDescriptions))]
        TicketTypeUpdated = 6,

        [LocalizedDescription("OrderCreated", typeof(WebhookActionsEnumDescriptions))]
        OrderCreated = 7,

        [LocalizedDescription("OrderCancelled", typeof(WebhookActionsEnumDescriptions))]
        OrderCancelled = 8,

        /// <summary>
        /// EntryScanned = 9 is the highest value, so a new action needs 10 or above.
        /// </summary>
        [LocalizedDescription("EntryScanned", typeof(WebhookActionsEnumDescriptions))]
        EntryScanned = 9
    }
}

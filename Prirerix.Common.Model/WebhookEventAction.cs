/*
 * One entry under a Webhook that pairs an ActionId with a NotificationUrl and a SecretKey. The
 * nullable EventId means a row need not name an event. IsDeleted is a flag kept on the row.
 * EventActionHistory collects the WebhookEventActionHistory rows linked back through
 * WebhookEventActionId.
 */
using Prirerix.Common.Model.Base;
using System;
using System.Collections.Generic;

namespace Prirerix.Common.Model
{
    [Serializable]
    public class WebhookEventAction : BaseEntity
    {
        public int Id { get; set; }
        public int WebhookId { get; set; }
        public int? EventId { get; set; }
        public int ActionId { get; set; }
        public string NotificationUrl { get; set; }
        public string SecretKey { get; set; }
        public bool IsDeleted { get; set; }
        public DateTime CreatedDate { get; set; }

        /// <summary>
        /// Navigation named WebHook, while its key is WebhookId and its class is Webhook.
        /// </summary>
        public virtual Webhook WebHook { get; set; }
        public virtual Event Event { get; set; }
        public virtual WebhookAction Action { get; set; }
        public virtual ICollection<WebhookEventActionHistory> EventActionHistory { get; set; }
    }
}

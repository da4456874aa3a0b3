/*
 * Request body for creating a webhook from an organizer id, a notification URL and lists of event
 * ids and action ids. Validation rejects a null or empty URL or a null list, but an empty list
 * still passes Required.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.Webhook
{
    public class CreateWebhookApiModel
    {
        [Required]
        public int OrganizerId { get; set; }

        [Required]
        public string NotificationUrl { get; set; }

        [Required]
        public IList<int> Events { get; set; }

        [Required]
        public IList<int> Actions { get; set; }
    }
}

/*
 * Flat description of a stored webhook: owner, optional event, action name, notification URL,
 * secret key, deletion flag and a status code.
 */
using System;

namespace Prirerix.Common.ApiModels.Webhook
{
    public class WebhookApiModel
    {
        public int Id { get; set; }
        public int OrganizerId { get; set; }
        public int? EventId { get; set; }
        public string Action { get; set; }
        public string NotificationUrl { get; set; }
        public string SecretKey { get; set; }
        public bool IsDeleted { get; set; }
        public int StatusCode { get; set; }
    }
}

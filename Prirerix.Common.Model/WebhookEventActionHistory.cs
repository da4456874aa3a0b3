/*
 * Row attached to one WebhookEventAction that holds request and response bodies, a status code, an
 * Attempts counter with LastTried beside Timestamp, a SourceUrl and a nullable Test flag. Unlike
 * its neighbours, it carries no Serializable attribute.
 */
using Prirerix.Common.Model.Base;
using System;

namespace Prirerix.Common.Model
{
    public class WebhookEventActionHistory : BaseEntity
    {
        public int Id { get; set; }
        public int WebhookEventActionId { get; set; }
        public int StatusCode { get; set; }
        public string RequestBody { get; set; }
        public string ResponseBody { get; set; }
        public DateTime Timestamp { get; set; }
        public DateTime LastTried { get; set; }
        public string SourceUrl { get; set; }
        public int Attempts { get; set; }
        public bool? Test { get; set; }

        public virtual WebhookEventAction WebHookEventAction { get; set; }
    }
}

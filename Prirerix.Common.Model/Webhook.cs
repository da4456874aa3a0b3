/*
 * Webhook registration owned by an Organizer and stamped with CreatedDate. Its WebhookEventAction
 * entries hang off EventActions, which stays null until assigned.
 */
using Prirerix.Common.Model.Base;
using System;
using System.Collections.Generic;

namespace Prirerix.Common.Model
{
    [Serializable]
    public class Webhook : BaseEntity
    {
        public int Id { get; set; }
        public int OrganizerId { get; set; }
        public DateTime CreatedDate { get; set; }

        public virtual IList<WebhookEventAction> EventActions { get; set; }
        public virtual Organizer Organizer { get; set; }
    }
}

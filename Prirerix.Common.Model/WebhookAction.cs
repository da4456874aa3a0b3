/*
 * Serializable lookup entity that gives an ActionName to the Id that WebhookEventAction.ActionId
 * and its Action navigation point at.
 */
using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model
{
    [Serializable]
    public class WebhookAction : BaseEntity
    {
        public int Id { get; set; }
        public string ActionName { get; set; }
    }
}

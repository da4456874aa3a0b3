/*
 * Wraps a list of webhook descriptions in one Webhooks property so it can be returned as a single
 * response.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.Webhook
{
    public class WebhooksDashboardApiModel
    {
        public IList<WebhookApiModel> Webhooks { get; set; }
    }
}

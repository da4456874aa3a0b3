/*
 * Wraps the list of action types in a single ActionTypes property so it can be returned as one
 * response.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.Webhook
{
    public class WebhookActionTypesApiModel
    {
        public IList<ActionTypeApiModel> ActionTypes { get; set; }
    }
}

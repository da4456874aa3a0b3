/*
 * JSON body of a cancellation request: a "data" object holding a reason and a free-text note.
 */
using Newtonsoft.Json;

namespace Prirerix.Common.ApiModels.ExperienceBank
{
    public class CancelOrderData
    {
        [JsonProperty("reason")]
        public string Reason { get; set; }

        [JsonProperty("note")]
        public string Note { get; set; }
    }

    public class CancelOrderApiModel
    {
        [JsonProperty("data")]
        public CancelOrderData Data { get; set; }
    }
}

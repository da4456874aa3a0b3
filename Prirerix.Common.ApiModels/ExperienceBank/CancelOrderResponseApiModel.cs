/*
 * JSON reply to a cancellation, with a "data" object returning the partner booking id as a string.
 */
using Newtonsoft.Json;

namespace Prirerix.Common.ApiModels.ExperienceBank
{
    public class CancelOrderResponseData
    {
        [JsonProperty("partnerBookingId")]
        public string  PartnerBookingId { get; set; }
    }

    public class CancelOrderResponseApiModel
    {
        [JsonProperty("data")]
        public CancelOrderResponseData Data { get; set; }
    }
}

/*
 * Builds a JSON-RPC 2.0 notification for an availability change, serialized by Newtonsoft.Json
 * under the lower-case names given in the attributes. The envelope defaults jsonrpc and method, so
 * callers only set Params and Id.
 */
using Newtonsoft.Json;

namespace Prirerix.Common.ApiModels.ExperienceBank
{
    public class AvailabilityUpdatedNotificationParams
    {
        [JsonProperty("activityId")]
        public string ActivityId { get; set; }

        [JsonProperty("partnerSupplierId")]
        public string PartnerSupplierId { get; set; }

        [JsonProperty("optionId")]
        public string OptionId { get; set; }

        /// <summary>
        /// The dates are plain strings, so they go out in whatever format the caller wrote; nothing
        /// here parses or checks them.
        /// </summary>
        [JsonProperty("fromDate")]
        public string FromDate { get; set; }

        [JsonProperty("toDate")]
        public string ToDate { get; set; }
    }

    public class AvailabilityUpdatedNotificationApiModel
    {
        [JsonProperty("params")]
        public AvailabilityUpdatedNotificationParams Params { get; set; }

        [JsonProperty("id")]
        public object Id { get; set; }

        [JsonProperty("jsonrpc")]
        public string JsonRpc { get; set; } = "2.0";

        [JsonProperty("method")]
        public string Method { get; set; } = "availability.updated";
    }
}

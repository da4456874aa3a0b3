/*
 * JSON error envelope: an "errors" array of entries, each with status, code, title and details,
 * all as strings.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.ExperienceBank
{
    public class ErrorApiModel
    {
        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("details")]
        public string Details { get; set; }
    }

    /// <summary>
    /// Errors stays null when the "errors" key is absent.
    /// </summary>
    public class ErrorsApiModel
    {
        [JsonProperty("errors")]
        public List<ErrorApiModel> Errors { get; set; }
    }
}

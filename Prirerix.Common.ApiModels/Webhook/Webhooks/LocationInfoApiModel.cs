/*
 * Per-language location info for webhook JSON. It hides the language id and adds the row Id plus
 * two image path properties.
 */
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Model;
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Prirerix.Common.ApiModels.Webhook.Webhooks
{
    public class LocationInfoApiModel : Prirerix.Common.ApiModels.Base.LocationInfoApiModel
    {
        [JsonIgnore]
        public override int LanguageId { get => base.LanguageId; set => base.LanguageId = value; }

        /// <summary>
        /// Validation rejects an id of 0 or below. The constructor copies only this Id from the
        /// entity and does not fill the two image paths.
        /// </summary>
        [Required]
        [Range(1, int.MaxValue)]
        public int Id { get; set; }
        public string BannerImagePath { get; set; }
        public string LogoImagePath { get; set; }

        public LocationInfoApiModel() { }

        public LocationInfoApiModel(Model.LocationInfo locationInfo) : base(locationInfo)
        {
            Id = locationInfo.Id;
        }
    }
}

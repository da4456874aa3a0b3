/*
 * Trimmed location payload for webhook JSON. The base constructor copies the location entity, and
 * the overrides hide the country, the standard language and the two timestamps. The location's
 * info rows are added as a list of this namespace's LocationInfoApiModel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.Webhook.Webhooks
{
    public class LocationApiModel : Prirerix.Common.ApiModels.Location.LocationApiModel
    {
        [JsonIgnore]
        public override int CountryId { get => base.CountryId; set => base.CountryId = value; }
        [JsonIgnore]
        public override int StandardLanguageId { get => base.StandardLanguageId; set => base.StandardLanguageId = value; }
        [JsonIgnore]
        public override DateTime DateCreated { get => base.DateCreated; set => base.DateCreated = value; }
        [JsonIgnore]
        public override DateTime DateEdited { get => base.DateEdited; set => base.DateEdited = value; }

        public IList<LocationInfoApiModel> LocationInfos { get; set; }

        public LocationApiModel() { }
        /// <summary>
        /// locationInfos must not be null, as Select throws on a null source. EventApiModel calls
        /// this only when the location itself is non-null.
        /// </summary>
        public LocationApiModel(Model.Location location, IList<Model.LocationInfo> locationInfos) : base(location)
        {
            LocationInfos = locationInfos.Select(li => new LocationInfoApiModel(li)).ToList();
        }
    }
}

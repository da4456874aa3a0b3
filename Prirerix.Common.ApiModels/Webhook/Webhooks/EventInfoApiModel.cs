/*
 * Trimmed per-language event info for webhook JSON. The base constructor copies the info entity,
 * this class adds the row Id, and the overrides hide the language id, the timestamps and the
 * address-style fields from serialization.
 */
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Model;
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Prirerix.Common.ApiModels.Webhook.Webhooks
{
    public class EventInfoApiModel : Prirerix.Common.ApiModels.Base.EventInfoApiModel
    {
        /// <summary>
        /// Declared here rather than inherited, so it is set only by the copying constructor below
        /// and stays 0 on a default-constructed instance.
        /// </summary>
        public int Id { get; set; }
        [JsonIgnore]
        public override int LanguageId { get => base.LanguageId; set => base.LanguageId = value; }
        [JsonIgnore]
        public override DateTime? DateCreated { get => base.DateCreated; set => base.DateCreated = value; }
        [JsonIgnore]
        public override DateTime? DateModified { get => base.DateModified; set => base.DateModified = value; }
        [JsonIgnore]
        public override string City { get => base.City; set => base.City = value; }
        [JsonIgnore]
        public override string Location { get => base.Location; set => base.Location = value; }
        [JsonIgnore]
        public override string Address { get => base.Address; set => base.Address = value; }
        [JsonIgnore]
        public override string ZipCode { get => base.ZipCode; set => base.ZipCode = value; }

        public EventInfoApiModel() { }

        /// <summary>
        /// eventInfo must be non-null, since its Id is read here after the base constructor runs.
        /// </summary>
        public EventInfoApiModel(Model.EventInfo eventInfo) : base(eventInfo)
        {
            this.Id = eventInfo.Id;
        }
    }
}

/*
 * Organizer profile for webhook JSON that reuses the general organizer profile and its constructor
 * unchanged. The overrides keep the two password fields, the image paths, the header logo and
 * several account flags out of the JSON. Removing one would expose that value in every order and
 * scan payload that embeds an organizer.
 */
using Prirerix.Common.Model;
using Newtonsoft.Json;

namespace Prirerix.Common.ApiModels.Webhook.Webhooks
{
    public class OrganizerProfileApiModel : Prirerix.Common.ApiModels.Organizer.OrganizerProfileApiModel
    {
        [JsonIgnore]
        public override string NewPassword { get => base.NewPassword; set => base.NewPassword = value; }
        [JsonIgnore]
        public override string CopyNewPassword { get => base.CopyNewPassword; set => base.CopyNewPassword = value; }
        [JsonIgnore]
        public override string LogoImageForHeader { get => base.LogoImageForHeader; set => base.LogoImageForHeader = value; }
        [JsonIgnore]
        public override bool? NoCockpitMutation { get => base.NoCockpitMutation; set => base.NoCockpitMutation = value; }
        [JsonIgnore]
        public override bool SummarizePaymentsIfPossible { get => base.SummarizePaymentsIfPossible; set => base.SummarizePaymentsIfPossible = value; }
        [JsonIgnore]
        public override bool? LifecycleMailsActive { get => base.LifecycleMailsActive; set => base.LifecycleMailsActive = value; }
        [JsonIgnore]
        public override string BannerImagePath { get => base.BannerImagePath; set => base.BannerImagePath = value; }
        [JsonIgnore]
        public override string LogoImagePath { get => base.LogoImagePath; set => base.LogoImagePath = value; }

        public OrganizerProfileApiModel() { }
        /// <summary>
        /// Passes organizer and address straight to the base. OrderApiModel and ScanLogApiModel
        /// both call this only when the organizer is non-null.
        /// </summary>
        public OrganizerProfileApiModel(Model.Organizer organizer, Model.Address address) : base(organizer, address) { }
    }
}

/*
 * Settings for third-party app connections, read from the JSON text held in an organizer app's
 * Configuration. A single shape serves every app, so most fields are used by only one of them, and
 * only EventNameType carries a check.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Enumerations;

namespace Prirerix.Common.ApiModels.OrganizerApp
{
    public class OrganizerAppConfigApiModel : BaseApiModel
    {
        public string ApiKey { get; set; }

        // MailChimp
        public bool? AssignContactToList { get; set; }

        public string SelectedContactList { get; set; }

        // HubSpot
        [EnumDataType(typeof(ThirdPartyAppEventNameTypeEnum))]
        public int? EventNameType { get; set; }

        public string SupplierId { get; set; }

        /// <summary>
        /// Two independent switches decide whether ticket holders and buyers are sent to HubSpot as
        /// contacts.
        /// </summary>
        public bool HubSpotSendTicketsAsContacts { get; set; }

        public bool HubSpotSendBuyersAsContacts { get; set; }

        public string BaseUrl { get; set; }

        public string HubSpotDealStage { get; set; }

        public string HubSpotPipeline { get; set; }
    }
}

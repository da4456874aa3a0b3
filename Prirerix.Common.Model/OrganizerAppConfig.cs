/*
 * Plain settings holder for an API key, a nullable contact-list flag, a selected list and an
 * optional event-name type.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Enumerations;

namespace Prirerix.Common.Model
{
    public class OrganizerAppConfig
    {
        public string ApiKey { get; set; }
        public bool? AssignContactToList { get; set; }
        public string SelectedContactList { get; set; }

        /// <summary>
        /// Data-annotation validation accepts only values defined in
        /// ThirdPartyAppEventNameTypeEnum, and a null value passes.
        /// </summary>
        [EnumDataType(typeof(ThirdPartyAppEventNameTypeEnum))]
        public int? EventNameType { get; set; }
    }
}

/*
 * Input for creating an event group. It needs a positive organizer id and a name, and the
 * analytics fields are optional but length-limited.
 */
using Prirerix.Common.ApiModels.Base;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.EventGroup
{
    public class EventGroupCreateApiModel : BaseApiModel
    {
        [Required]
        [Range(1, int.MaxValue)]
        public int OrganizerId { get; set; }

        /// <summary>
        /// Required with its default settings rejects null, empty and whitespace-only names;
        /// MaxLength caps the name at 200 characters.
        /// </summary>
        [Required]
        [MaxLength(200)]
        public string Name { get; set; }

        /// <summary>
        /// Optional: null passes, and any value longer than 255 characters fails.
        /// </summary>
        [MaxLength(255)]
        public string GoogleAnalytics4Tracker { get; set; }

        [MaxLength(255)]
        public string FacebookPixelId { get; set; }
    }
}

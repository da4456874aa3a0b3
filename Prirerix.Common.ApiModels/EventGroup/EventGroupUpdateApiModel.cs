/*
 * Input for updating an event group. It mirrors the create rules but identifies the group by a
 * positive EventGroupId instead of an organizer.
 */
using Prirerix.Common.ApiModels.Base;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.EventGroup
{
    public class EventGroupUpdateApiModel : BaseApiModel
    {
        /// <summary>
        /// Range rejects 0, the value left when the id is missing from the request.
        /// </summary>
        [Required]
        [Range(1, int.MaxValue)]
        public int EventGroupId { get; set; }

        [Required]
        [MaxLength(200)]
        public string Name { get; set; }

        [MaxLength(255)]
        public string GoogleAnalytics4Tracker { get; set; }

        [MaxLength(255)]
        public string FacebookPixelId { get; set; }
    }
}

/*
 * Export request for one organizer: OrganizerId must be at least 1, LanguageCode goes through
 * ValidateLanguageCode, and PromotionIds has no annotation, so null or an empty list passes
 * validation.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Enumerations.ValidationAttributes;

namespace Prirerix.Common.ApiModels.Promotion
{
    public class PromotionExportRequestApiModel
    {
        [Required]
        [Range(1, int.MaxValue)]
        public int OrganizerId { get; set; }

        [ValidateLanguageCode]
        public string LanguageCode { get; set; }

        public List<long> PromotionIds { get; set; }

        public PromotionExportRequestApiModel() { }
    }
}

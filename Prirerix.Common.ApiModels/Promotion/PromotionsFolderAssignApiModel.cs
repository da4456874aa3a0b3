/*
 * Request to assign promotions to a folder: at least one promotion id is required, and FolderId
 * may be null or any value of 1 or more.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.Promotion
{
    public class PromotionsFolderAssignApiModel
    {
        [Range(1, int.MaxValue)]
        public int? FolderId { get; set; }

        [Required]
        [MinLength(1)]
        public List<long> PromotionIds { get; set; }

        public PromotionsFolderAssignApiModel()
        {
        }
    }
}

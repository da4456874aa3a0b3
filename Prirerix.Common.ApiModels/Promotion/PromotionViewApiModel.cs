using System;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.Promotion
{
    /// <summary>
    /// Read model for a promotion with its id and timestamps.
    /// </summary>
    public class PromotionViewApiModel : PromotionApiModel
    {
        [Required]
        [Range(1, long.MaxValue)]
        public long Id { get; set; }

        /// <summary>
        /// Date of origin of the object.
        /// </summary>
        public DateTimeOffset DateCreated { get; set; }

        /// <summary>
        /// Last modification date of the object.
        /// </summary>
        public DateTimeOffset DateModified { get; set; }

        public PromotionViewApiModel() { }

        public PromotionViewApiModel(Common.Model.Promotion promotion) : base(promotion)
        {
            Id = promotion.Id;
            // Explicit cast; it throws if the entity's DateCreated is a nullable value that is
            // null.
            DateCreated = (DateTimeOffset)promotion.DateCreated;
            DateModified = promotion.DateModified;
        }
    }
}

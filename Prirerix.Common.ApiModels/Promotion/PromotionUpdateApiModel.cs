/*
 * Update request for an existing promotion: adds a required Id of at least 1, which rejects the
 * default 0, plus an optional code of up to 35 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Model = Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.Promotion
{
    public class PromotionUpdateApiModel : PromotionApiModel
    {
        [Required]
        [Range(1, long.MaxValue)]
        public long Id { get; set; }

        [MaxLength(35)]
        public string Code { get; set; }

        /// <summary>
        /// Unlike the create model, no range limits NumberOfCodes here.
        /// </summary>
        public int? NumberOfCodes { get; set; }

        public PromotionUpdateApiModel() { }

        public PromotionUpdateApiModel(Model.Promotion promotion)
        {
            Id = promotion.Id;
        }
    }
}

/*
 * Request body for creating a promotion: requires a description of at most 100 characters and adds
 * an optional code of up to 35 characters and a number of codes from 0 to 10000.
 */
using System.ComponentModel.DataAnnotations;
using Model = Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.Promotion
{
    public class PromotionCreateApiModel : PromotionApiModel
    {
        [Required]
        [MaxLength(100)]
        public override string Description { get; set; }

        [MaxLength(35)]
        public string Code { get; set; }

        [Range(0, 10000)]
        public int? NumberOfCodes { get; set; }

        public PromotionCreateApiModel() { }

        public PromotionCreateApiModel(Model.Promotion promotion) { }
    }
}

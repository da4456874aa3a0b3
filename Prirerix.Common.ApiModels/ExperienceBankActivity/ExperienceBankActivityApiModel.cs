/*
 * Extends the base activity model with the stored Id, taken from the entity after the base
 * constructor has copied the other fields. The range makes an id of 0 or below fail validation.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.ExperienceBankActivity
{
    public class ExperienceBankActivityApiModel : Base.ExperienceBankActivityApiModel
    {
        [Range(1, int.MaxValue)]
        public int Id { get; set; }

        public ExperienceBankActivityApiModel()
        {
        }

        public ExperienceBankActivityApiModel(Model.ExperienceBankActivity experienceBankActivity) : base(
            experienceBankActivity)
        {
            Id = experienceBankActivity.Id;
        }
    }
}

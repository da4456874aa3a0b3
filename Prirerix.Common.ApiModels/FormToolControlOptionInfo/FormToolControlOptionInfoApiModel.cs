/*
 * Extends the base option-info model with a validated Id, filled from a
 * Model.FormToolControlOptionInfo by the entity constructor after the base copies its own fields.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.FormToolControlOptionInfo
{
    public class FormToolControlOptionInfoApiModel: Base.FormToolControlOptionInfoApiModel
    {
        /// <summary>
        /// With Range(1, int.MaxValue), DataAnnotations validation rejects 0, which is the value an
        /// omitted Id gets.
        /// </summary>
        [Required, Range(1, int.MaxValue)]
        public int Id { get; set; }

        public FormToolControlOptionInfoApiModel()
        {
        }

        public FormToolControlOptionInfoApiModel(Model.FormToolControlOptionInfo formToolControlOptionInfo)
            : base(formToolControlOptionInfo)
        {
            Id = formToolControlOptionInfo.Id;
        }
    }
}

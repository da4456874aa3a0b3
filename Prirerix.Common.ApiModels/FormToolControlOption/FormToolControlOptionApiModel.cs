/*
 * Extends the base control-option model with an Id. The entity constructor lets the base copy its
 * fields from Model.FormToolControlOption, then copies Id.
 */
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.FormToolControlOption
{
    public class FormToolControlOptionApiModel: Base.FormToolControlOptionApiModel
    {
        public int Id { get; set; }

        public FormToolControlOptionApiModel()
        {
        }

        public FormToolControlOptionApiModel(Model.FormToolControlOption formToolControlOption)
            : base(formToolControlOption)
        {
            Id = formToolControlOption.Id;
        }
    }
}

/*
 * Extends the base control-info model with an Id. The entity constructor lets the base copy its
 * fields from Model.FormToolControlInfo, then copies Id.
 */
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.FormToolControlInfo
{
    public class FormToolControlInfoApiModel: Base.FormToolControlInfoApiModel
    {
        public int Id { get; set; }

        public FormToolControlInfoApiModel()
        {
        }

        public FormToolControlInfoApiModel(Model.FormToolControlInfo formToolControlInfo)
            : base(formToolControlInfo)
        {
            Id = formToolControlInfo.Id;
        }
    }
}

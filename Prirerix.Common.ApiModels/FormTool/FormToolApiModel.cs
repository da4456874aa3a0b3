/*
 * Extends the base form tool model with an Id. The entity constructor lets the base copy its
 * fields from a Model.FormTool and then takes the Id.
 */
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.FormTool
{
    public class FormToolApiModel: Base.FormToolApiModel
    {
        public int Id { get; set; }

        public FormToolApiModel()
        {
        }

        public FormToolApiModel(Model.FormTool formTool)
            : base(formTool)
        {
            Id = formTool.Id;
        }
    }
}

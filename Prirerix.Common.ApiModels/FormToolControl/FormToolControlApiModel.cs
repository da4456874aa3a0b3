/*
 * Adds Id and a nullable FieldMaxLength to the base control model. The entity constructor passes
 * the entity to the base and then sets only Id itself.
 */
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.FormToolControl
{
    public class FormToolControlApiModel: Base.FormToolControlApiModel
    {
        public int Id { get; set; }
       
        public int? FieldMaxLength { get; set; }

        public FormToolControlApiModel()
        {
        }

        public FormToolControlApiModel(Model.FormToolControl formToolControl)
            : base(formToolControl)
        {
            Id = formToolControl.Id;
        }
    }
}

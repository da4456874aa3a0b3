/*
 * Transfer model for one selectable option of a form control, holding its sort position, an
 * optional ticket type and a value to save. No property has a validation attribute, so any value
 * passes. The entity constructor copies each field from the option entity.
 */
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.Base
{
    public class FormToolControlOptionApiModel : BaseApiModel
    {
        #region Getters/Setters
        
        public int FormToolControlId { get; set; }

        public bool HasOptionText { get; set; }

        public int? TicketTypeId { get; set; }

        public int SortOrder { get; set; }
        
        public string ValueToSave { get; set; }

        #endregion // Getters/Setters

        #region Methods

        public FormToolControlOptionApiModel()
        {
        }

        /// <summary>
        /// Copies an option entity; the argument must not be null because its members are read
        /// directly.
        /// </summary>
        public FormToolControlOptionApiModel(Model.FormToolControlOption formToolControlOption)
        {
            FormToolControlId = formToolControlOption.FormToolControlId;
            HasOptionText = formToolControlOption.HasOptionText;
            TicketTypeId = formToolControlOption.TicketTypeId;
            SortOrder = formToolControlOption.SortOrder;
            SortOrder = formToolControlOption.SortOrder;
            ValueToSave = formToolControlOption.ValueToSave;
        }

        #endregion // Methods
    }
}

/*
 * Transfer model for one control on a form tool: its owning form, field control type, save type,
 * page and sort position, and display conditions. Enum-typed ids are checked against their
 * enumerations. The entity constructor copies every property unchanged.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.Base
{
    public class FormToolControlApiModel : BaseApiModel
    {
        #region Getters/Setters
        /// <summary>
        /// Range rejects 0, so the owning form tool id must be set.
        /// </summary>
        [Required]
        [Range(1, int.MaxValue)]
        public int FormToolId { get; set; }

        /// <summary>
        /// The value must be defined in the data save type enumeration; FieldControlId below is
        /// checked against the field control enumeration in the same way.
        /// </summary>
        [Required]
        [EnumDataType(typeof(DataSaveTypeEnum))]
        public int DataSaveTypeId { get; set; }

        public bool AllowMultipleTickets { get; set; }

        /// <summary>
        /// SortOrder and PageNumber have no range check, so 0 and negative values pass.
        /// </summary>
        public int SortOrder { get; set; }

        public int PageNumber { get; set; }

        [Required]
        [EnumDataType(typeof(FieldControlEnum))]
        public int FieldControlId { get; set; }

        public bool IsMandatory { get; set; }

        /// <summary>
        /// A null value passes; a set value must be defined in the form field enumeration.
        /// </summary>
        [EnumDataType(typeof(FormToolFieldEnum))]
        public int? FieldIdToSave { get; set; }
        /// <summary>
        /// The three display conditions carry no validation attributes.
        /// </summary>
        public int? DisplayByTicketTypeId { get; set; }
        public int? DisplayByField { get; set; }
        public string DisplayByFieldValue { get; set; }

        #endregion // Getters/Setters

        #region Methods

        public FormToolControlApiModel()
        {
        }

        /// <summary>
        /// Copies a form control entity; the argument must not be null.
        /// </summary>
        public FormToolControlApiModel(Model.FormToolControl formToolControl)
        {
            FormToolId = formToolControl.FormToolId;
            DataSaveTypeId = formToolControl.DataSaveTypeId;
            AllowMultipleTickets = formToolControl.AllowMultipleTickets;
            SortOrder = formToolControl.SortOrder;
            PageNumber = formToolControl.PageNumber;
            FieldControlId = formToolControl.FieldControlId;
            IsMandatory = formToolControl.IsMandatory;
            FieldIdToSave = formToolControl.FieldIdToSave;
            DisplayByTicketTypeId = formToolControl.DisplayByTicketTypeId;
            DisplayByField = formToolControl.DisplayByField;
            DisplayByFieldValue = formToolControl.DisplayByFieldValue;
        }

        #endregion // Methods
    }
}

/*
 * Transfer model for the per-language title and description text of a form control, copied field
 * by field from its entity.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.Base
{
    public class FormToolControlInfoApiModel : BaseApiModel
    {
        #region Getters/Setters
        /// <summary>
        /// Range rejects 0, and the language id below must be defined in the language enumeration.
        /// </summary>
        [Required]
        [Range(1, int.MaxValue)]
        public int FormToolControlId { get; set; }

        [Required]
        [EnumDataType(typeof(LanguageEnum))]
        public int LanguageId { get; set; }

        /// <summary>
        /// StringLength caps the title at 150 characters and the description at 100; null passes
        /// both checks.
        /// </summary>
        [StringLength(150)]
        public string TitleText { get; set; }
        [StringLength(100)]
        public string FieldDescription { get; set; }

        #endregion // Getters/Setters

        #region Methods

        public FormToolControlInfoApiModel()
        {
        }

        public FormToolControlInfoApiModel(Model.FormToolControlInfo formToolControlInfo)
        {
            FormToolControlId = formToolControlInfo.FormToolControlId;
            LanguageId = formToolControlInfo.LanguageId;
            TitleText = formToolControlInfo.TitleText;
            FieldDescription = formToolControlInfo.FieldDescription;
        }

        #endregion // Methods
    }
}

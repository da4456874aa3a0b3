/*
 * Transfer model for the per-language text and description of a form control option, copied field
 * by field from its entity.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.Base
{
    public class FormToolControlOptionInfoApiModel : BaseApiModel
    {
        #region Getters/Setters
        /// <summary>
        /// Range rejects 0, so the option id must be set; the language id below must be defined in
        /// the language enumeration.
        /// </summary>
        [Required]
        [Range(1, int.MaxValue)]
        public int FormToolControlOptionId { get; set; }
        
        [Required]
        [EnumDataType(typeof(LanguageEnum))]
        public int LanguageId { get; set; }

        /// <summary>
        /// Option text is capped at 100 characters and the description at 250; null passes both
        /// checks.
        /// </summary>
        [MaxLength(100)]
        public string OptionText { get; set; }
        [MaxLength(250)]
        public string OptionDescription { get; set; }
        
        #endregion // Getters/Setters

        #region Methods

        public FormToolControlOptionInfoApiModel()
        {
        }

        /// <summary>
        /// Copies an option info entity; the argument must not be null.
        /// </summary>
        public FormToolControlOptionInfoApiModel(Model.FormToolControlOptionInfo formToolControlOptionInfo)
        {
            FormToolControlOptionId = formToolControlOptionInfo.FormToolControlOptionId;
            LanguageId = formToolControlOptionInfo.LanguageId;
            OptionText = formToolControlOptionInfo.OptionText;
            OptionDescription = formToolControlOptionInfo.OptionDescription;
        }

        #endregion // Methods
    }
}

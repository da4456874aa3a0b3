/*
 * Transfer model that names a form tool and the event it belongs to; the entity constructor copies
 * both values.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Extensions;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.Base
{
    public class FormToolApiModel : BaseApiModel
    {
        #region Getters/Setters
        /// <summary>
        /// The value must be 1 or more, so an unset id of 0 fails validation.
        /// </summary>
        [Required]
        [Range(1, int.MaxValue)]
        public int EventId { get; set; }
        public string Name { get; set; }

        #endregion // Getters/Setters

        #region Methods

        public FormToolApiModel()
        {
        }

        public FormToolApiModel(Model.FormTool formTool)
        {
            EventId = formTool.EventId;
            Name = formTool.Name;
        }

        #endregion // Methods
    }
}

using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.ValidationAttributes;

namespace Prirerix.Common.ApiModels.Organizer
{
    /// <summary>
    /// An excel template can be uploaded
    /// </summary>
    public class OrganizerExcelTemplateApiModel
    {
        /// <summary>
        /// Template name
        /// </summary>
        [Required]
        [ValidateFileName]
        public string TemplateName { get; set; }

        /// <summary>
        /// Data as inline excel spreadsheet
        /// </summary>
        [Required]
        [ValidateFileData(
            AllowedFormats = new[] { "vnd.openxmlformats-officedocument.spreadsheetml.sheet" },
            MaxFileMbSize = 2
            )
        ]
        public string Template { get; set; }
    }
}

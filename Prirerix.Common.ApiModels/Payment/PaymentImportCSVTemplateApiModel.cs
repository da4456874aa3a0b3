/*
 * Upload of an import template: an ImportTypeEnum number, a name, and file content checked by
 * ValidateFileData with a list of allowed formats and MaxFileMbSize 2.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.ValidationAttributes;
using Prirerix.Common.Enumerations;

namespace Prirerix.Common.ApiModels.Payment
{
    public class PaymentImportCSVTemplateApiModel
    {
        /// <summary>
        /// Required never fails on this int; EnumDataType rejects any number that ImportTypeEnum
        /// does not define.
        /// </summary>
        [Required]
        [EnumDataType(typeof(ImportTypeEnum))]
        public int ImportType { get; set; }

        [Required]
        public string TemplateName { get; set; }

        [Required]
        [ValidateFileData(
            AllowedFormats = new[] { "json", "csv", "vnd.ms-excel", "octet-stream", "x-zip-compressed" },
            MaxFileMbSize = 2)]
        public string Template { get; set; }
    }
}

/*
 * Terms-of-service upload: a language id plus file data as a string, limited by ValidateFileData
 * to pdf files and MaxFileMbSize = 2. GetOriginalFileData forwards the string to the GetFile
 * extension.
 */
using Prirerix.Common.Extensions;
using Prirerix.Common.ApiModels.ValidationAttributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.EventInfo
{
    public class EventInfoTermsOfServiceApiModel
    {
        [Required]
        public int DefaultLanguageId { get; set; }

        /// <summary>
        /// This property has no Required attribute, and the allowed list holds only the single
        /// format "pdf".
        /// </summary>
        [ValidateFileData(MaxFileMbSize = 2, AllowedFormats = new string[] { "pdf" })]
        public string OriginalFileData { get; set; }

        public Tuple<string, string> GetOriginalFileData()
        {
            return OriginalFileData.GetFile();
        }
    }
}

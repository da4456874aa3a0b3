/*
 * Input for creating an organizer account transaction. An optional document arrives as a string in
 * DocumentFileData and can be split back into its parts through GetOriginalFileData. The account
 * id becomes mandatory by overriding the base's nullable property with Required.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.ApiModels.ValidationAttributes;
using Prirerix.Common.Extensions;

namespace Prirerix.Common.ApiModels.OrganizerAccountTransaction
{
    public class OrganizerAccountTransactionForInsertApiModel : Base.OrganizerAccountTransactionApiModel
    {
        /// <summary>
        /// ValidateFileData limits the encoded file to 2 MB and to the pdf format.
        /// </summary>
        [ValidateFileData(MaxFileMbSize = 2, AllowedFormats = new[] { "pdf" })]
        public string DocumentFileData { get; set; }

        [Required]
        public override int? OrganizerAccountId { get; set; }

        /// <summary>
        /// Hands DocumentFileData to the GetFile extension and returns its two-string result
        /// unchanged.
        /// </summary>
        public Tuple<string, string> GetOriginalFileData()
        {
            return DocumentFileData.GetFile();
        }

        public string UploadedFileName { get; set; }

        public int[] ChildTransactions { get; set; }
        
        public decimal? VATPercentage { get; set; }
    }
}

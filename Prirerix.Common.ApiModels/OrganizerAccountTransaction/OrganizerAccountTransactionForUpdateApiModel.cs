/*
 * Input for changing an existing transaction. It carries the id to change, an optional PDF
 * document, a DeleteExistingDocument flag and child transaction ids, on top of the base
 * transaction fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.ApiModels.ValidationAttributes;
using Prirerix.Common.Extensions;

namespace Prirerix.Common.ApiModels.OrganizerAccountTransaction
{
    public class OrganizerAccountTransactionForUpdateApiModel : Base.OrganizerAccountTransactionApiModel
    {
        /// <summary>
        /// Range rejects 0, so the id must be set for validation to pass.
        /// </summary>
        [Range(1, int.MaxValue)]
        public int Id { get; set; }

        /// <summary>
        /// Same 2 MB and pdf-only rule as on insert.
        /// </summary>
        [ValidateFileData(MaxFileMbSize = 2, AllowedFormats = new[] { "pdf" })]
        public string DocumentFileData { get; set; }
        public decimal? VATPercentage { get; set; }

        /// <summary>
        /// Passes DocumentFileData to the GetFile extension and returns its result unchanged.
        /// </summary>
        public Tuple<string, string> GetOriginalFileData()
        {
            return DocumentFileData.GetFile();
        }

        public bool DeleteExistingDocument { get; set; }

        public string UploadedFileName { get; set; }

        public int[] ChildTransactions { get; set; }
    }
}

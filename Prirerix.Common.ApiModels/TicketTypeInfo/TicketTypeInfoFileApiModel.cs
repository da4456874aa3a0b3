using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Extensions;

namespace Prirerix.Common.ApiModels.TicketTypeInfo
{
    public class TicketTypeInfoFileApiModel
    {
        /// <summary>
        /// Validation rejects any ticket type id below 1.
        /// </summary>
        [Required]
        [Range(1, int.MaxValue)]
        public int TicketTypeId { get; set; }

        public int DefaultLanguageId { get; set; }

        [Required]
        public virtual string OriginalFileData { get; set; }
        
        /// <summary>
        /// This file payload is parsed with GetFile, like the create and update models.
        /// </summary>
        public Tuple<string, string> GetOriginalFileData() => OriginalFileData.GetFile();
    }

    public class TicketTypeInfosApiModel
    {
        public IList<TicketTypeInfoApiModel> TicketTypeInfos { get; set; }
    }
}

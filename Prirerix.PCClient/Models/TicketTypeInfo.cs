/*
 * Holds the per-language texts and files of a ticket type: name, description, images, files,
 * custom text lines with mandatory flags, email subject and sender name. LanguageId selects the
 * language of each row.
 */
using System;
using Prirerix.Common.Model.Interfaces;
using Prirerix.PCClient.Models.Base;

namespace Prirerix.PCClient.Models
{
    public class TicketTypeInfo : SyncModel, IGlobalizedEntity
    {
        public int TicketTypeId { get; set; }
        public string? Name { get; set; }
        public int LanguageId { get; set; }
        public string? Description { get; set; }
        public string? Image { get; set; }
        public string? AdditionalFile { get; set; }
        /// <summary>
        /// Images and files appear both as stored values and as URL fields. Nothing here derives
        /// one from the other.
        /// </summary>
        public string? AlternateImageUrl { get; set; }
        public string? CustomText1 { get; set; }
        public string? CustomText2 { get; set; }
        public string? CustomText3 { get; set; }
        public string? CustomText4 { get; set; }
        public bool? CustomText1Mandatory { get; set; }
        public bool? CustomText2Mandatory { get; set; }
        public string? Presentation { get; set; }
        public bool? Deleted { get; set; }
        public string? EmailSubject { get; set; }
        public string? SenderName { get; set; }
        public DateTime ModifiedDate { get; set; }
        public string? ImageUrl { get; set; }
        public string? AdditionalFileUrl { get; set; }

        public virtual TicketType? TicketType { get; set; }
    }
}

/*
 * Per-language text and media for a ticket type, keyed by TicketTypeId and LanguageId: name,
 * description, images, an extra file, four custom texts, presentation, email subject and sender
 * name.
 */
using System;

namespace Prirerix.Common.ApiModels.Base.Interfaces
{
    public interface ITicketTypeInfoApiModel
    {
        int TicketTypeId { get; set; }
        string Name { get; set; }
        int LanguageId { get; set; }
        string Description { get; set; }
        string Image { get; set; }
        string AdditionalFile { get; set; }
        string AlternateImageUrl { get; set; }
        string CustomText1 { get; set; }
        string CustomText2 { get; set; }
        string CustomText3 { get; set; }
        string CustomText4 { get; set; }
        /// <summary>
        /// Mandatory flags exist only for CustomText1 and CustomText2; CustomText3 and CustomText4
        /// have none.
        /// </summary>
        bool? CustomText1Mandatory { get; set; }
        bool? CustomText2Mandatory { get; set; }
        string Presentation { get; set; }
        bool? Deleted { get; set; }
        string EmailSubject { get; set; }
        string SenderName { get; set; }
        /// <summary>
        /// ModifiedDate is non-nullable here, unlike the nullable ModifiedDate on the ticket and
        /// ticket type contracts.
        /// </summary>
        DateTime ModifiedDate { get; set; }
    }
}

/*
 * Per-language text and media for a ticket type: each row pairs a TicketTypeId with a LanguageId
 * and implements IGlobalizedEntity. TicketType.TicketTypeInfos is a list of these rows, so one
 * type can carry several. Deleted is a flag kept on the row. Of the four custom texts, only the
 * first two have a Mandatory flag, and both flags are nullable.
 */
using Prirerix.Common.Model.Base;
using Prirerix.Common.Model.Interfaces;
using System;

namespace Prirerix.Common.Model
{
    [Serializable]
    public class TicketTypeInfo : BaseEntity, IGlobalizedEntity
    {
        public int Id { get; set; }
        public int TicketTypeId { get; set; }
        public int LanguageId { get; set; }
        public string Name { get; set; }
        public string Presentation { get; set; }
        public bool Deleted { get; set; }
        public string Customtext1 { get; set; }
        public string Customtext2 { get; set; }
        public string Customtext3 { get; set; }
        public string Customtext4 { get; set; }
        public bool? Customtext1Mandatory { get; set; }
        public bool? Customtext2Mandatory { get; set; }
        public string Description { get; set; }
        public string EmailSubject { get; set; }
        public string SenderName { get; set; }
        public string Image { get; set; }
        public string AlternateImageUrl { get; set; }
        public DateTime ModifiedDate { get; set; }
        public string AdditionalFile { get; set; }

        public virtual TicketType TicketType { get; set; }
    }
}

/*
 * Declares the members of a logged outgoing message: sender, recipients, subject, type and
 * priority codes, channel and server, HTML and sent flags, creation, send and last-attempt times,
 * language, invoice, event and an XML payload. Every value-typed member is nullable, so
 * implementers can leave any of them empty.
 */
using System;

namespace Prirerix.Common.ApiModels.Base.Interfaces
{
    public interface ICommunicationLogApiModel
    {
        string MailFrom { get; set; }
        string SenderName { get; set; }
        string MailTo { get; set; }
        string MailCc { get; set; }
        string MailBcc { get; set; }
        string MailReplyTo { get; set; }
        string MailSubject { get; set; }
        int? TypeOfEmail { get; set; }
        int? Priority { get; set; }
        int? ChannelType { get; set; }
        int? DesignatedServer { get; set; }
        bool? SendAsHtml { get; set; }
        bool? IsMailSent { get; set; }
        DateTime? CreatedDate { get; set; }
        DateTime? MailSentDate { get; set; }
        DateTime? LastTriedMailSendDate { get; set; }
        int? LanguageId { get; set; }
        int? InvoiceNumber { get; set; }
        int? EventId { get; set; }
        string XmlData { get; set; }
    }
}

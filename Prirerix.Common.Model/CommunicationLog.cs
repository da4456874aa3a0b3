/*
 * Logs one outgoing mail: sender, recipients, reply-to, subject and delivery options, with
 * optional links to an event, invoice number, language and SMTP settings. IsMailSent, MailSentDate
 * and LastTriedMailSendDate together with the Attempt count hold the delivery state, and XmlData
 * keeps an extra text payload.
 */
using System;
using System.Collections.Generic;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

[System.Serializable]
public class CommunicationLog : BaseEntity
{
    public int Id { get; set; }
    public string MailFrom { get; set; }
    public string SenderName { get; set; }
    public string MailTo { get; set; }
    public string MailCc { get; set; }
    public string MailBcc { get; set; }
    public string MailReplyTo { get; set; }
    public string MailSubject { get; set; }
    /// <summary>
    /// Type, priority, channel and server are plain nullable integer codes, with no enum attached
    /// here.
    /// </summary>
    public int? TypeOfEmail { get; set; }
    public int? Priority { get; set; }
    public int? ChannelType { get; set; }
    public int? DesignatedServer { get; set; }
    public bool? SendAsHtml { get; set; }
    public bool? IsMailSent { get; set; }
    public DateTime? CreatedDate { get; set; }
    public DateTime? MailSentDate { get; set; }
    public DateTime? LastTriedMailSendDate { get; set; }
    public int? LanguageId { get; set; }
    public int? InvoiceNumber { get; set; }
    public int? EventId { get; set; }
    public string XmlData { get; set; }
    public int? OrganizerSmtpSettingsId { get; set; }
    /// <summary>
    /// Not nullable, so it always has a value; a new instance starts at zero.
    /// </summary>
    public int Attempt { get; set; }

    public virtual Event Event { get; set; }
    public virtual IList<ScheduledCustomEmailCommunicationLog> ScheduledCustomEmailCommunicationLogs { get; set; }
    public virtual IList<MessageContent> MessageContents { get; set; }
}

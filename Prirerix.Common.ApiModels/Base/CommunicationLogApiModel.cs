using System;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base.Interfaces;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Extensions;

namespace Prirerix.Common.ApiModels.Base
{
    /// <summary>
    /// Outgoing e-mail log entry with its addresses, queue state and timestamps.
    /// </summary>
    public class CommunicationLogApiModel : BaseApiModel, ICommunicationLogApiModel
    {
        /// <summary>
        /// An Id of 0 or below fails validation, so new entries must already have an Id.
        /// </summary>
        [Range(1, int.MaxValue)]
        public int Id { get; set; }

        /// <summary>
        /// Sender MailAddress.
        /// </summary>
        public String MailFrom { get; set; }

        /// <summary>
        /// Sender name that go in the email header.
        /// </summary>
        public String SenderName { get; set; }

        /// <summary>
        /// Recipient MailAddress.
        /// </summary>
        public String MailTo { get; set; }

        /// <summary>
        /// Carbon copy recipients MailAddress.
        /// </summary>
        public String MailCc { get; set; }

        /// <summary>
        /// Blind copy recipients MailAddress.
        /// </summary>
        public String MailBcc { get; set; }

        /// <summary>
        /// MailAddress to reach the message sender.
        /// </summary>
        public String MailReplyTo { get; set; }

        /// <summary>
        /// Message subject.
        /// </summary>
        public String MailSubject { get; set; }

        /// <summary>
        /// The type of the email sent (EmailReceipt, NewInvoice, NewPaymentReminder, OrganizerClosure, OrganizerCreditPosition).
        /// </summary>
        [EnumDataType(typeof(EmailTypeEnum))]
        public int? TypeOfEmail { get; set; }

        /// <summary>
        /// The priority of the email in sending queue.
        /// </summary>
        public int? Priority { get; set; }

        /// <summary>
        /// Defines the email channel subject (businessChannel, complaints).
        /// </summary>
        public int? ChannelType { get; set; }

        /// <summary>
        /// Defines the server used for mail sending.
        /// </summary>
        public int? DesignatedServer { get; set; }

        /// <summary>
        /// YES / NO Email send as HTML email or not.
        /// </summary>
        public Boolean? SendAsHtml { get; set; }

        /// <summary>
        /// YES / NO was email sent or not.
        /// </summary>
        public Boolean? IsMailSent { get; set; }

        /// <summary>
        /// Date when the email was added in database.
        /// </summary>
        public DateTime? CreatedDate { get; set; }

        /// <summary>
        /// Date when the email was send.
        /// </summary>
        public DateTime? MailSentDate { get; set; }

        /// <summary>
        /// Date when sending the email was last tried.
        /// </summary>
        public DateTime? LastTriedMailSendDate { get; set; }

        /// <summary>
        /// Language Id in which email will be sent.
        /// </summary>
        [EnumDataType(typeof(LanguageEnum))]
        public int? LanguageId { get; set; }

        /// <summary>
        /// Attach Invoice document in email.
        /// </summary>
        public int? InvoiceNumber { get; set; }

        /// <summary>
        /// Related event.
        /// </summary>
        public int? EventId { get; set; }

        /// <summary>
        /// Free-form XML payload, copied as it is and with no length limit.
        /// </summary>
        public String XmlData { get; set; }

        #region Public constructors

        public CommunicationLogApiModel() : base()
        {
        }

        /// <summary>
        /// Copies every field one to one. None of the nullable values is replaced with a default.
        /// </summary>
        public CommunicationLogApiModel(Model.CommunicationLog communicationLog)
        {
            Id = communicationLog.Id;
            MailFrom = communicationLog.MailFrom;
            SenderName = communicationLog.SenderName;
            MailTo = communicationLog.MailTo;
            MailCc = communicationLog.MailCc;
            MailBcc = communicationLog.MailBcc;
            MailReplyTo = communicationLog.MailReplyTo;
            MailSubject = communicationLog.MailSubject;
            TypeOfEmail = communicationLog.TypeOfEmail;
            Priority = communicationLog.Priority;
            ChannelType = communicationLog.ChannelType;
            DesignatedServer = communicationLog.DesignatedServer;
            SendAsHtml = communicationLog.SendAsHtml;
            IsMailSent = communicationLog.IsMailSent;
            CreatedDate = communicationLog.CreatedDate;
            MailSentDate = communicationLog.MailSentDate;
            LastTriedMailSendDate = communicationLog.LastTriedMailSendDate;
            LanguageId = communicationLog.LanguageId;
            InvoiceNumber = communicationLog.InvoiceNumber;
            EventId = communicationLog.EventId;
            XmlData = communicationLog.XmlData;
        }

        #endregion Public constructors
    }
}

using System;
using System.Collections.Generic;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

/// <summary>
/// Body (and stored .eml file) of a sent message, with its attachments.
/// </summary>
[Serializable]
public class MessageContent : BaseEntity
{
    public int Id { get; set; }
    public int CommunicationId { get; set; }
    public string BodyMessage { get; set; }
    public string EmlFilePath { get; set; }
    public DateTime CreatedDate { get; set; }
    public virtual CommunicationLog CommunicationLog { get; set; }
    public virtual IList<MessageAttachment> MessageAttachments { get; set; }
}

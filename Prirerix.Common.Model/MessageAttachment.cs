/*
 * Holds one file attached to a message content, with its file name, extension and raw bytes.
 */
using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

/// <summary>
/// File attached to a sent message.
/// </summary>
[Serializable]
public class MessageAttachment : BaseEntity
{
    public int Id { get; set; }
    public int MessageContentId { get; set; }
    public string FileName { get; set; }
    /// <summary>
    /// FileData is a byte array, so the whole file travels with the entity.
    /// </summary>
    public byte[] FileData { get; set; }
    public string Extension { get; set; }
    public virtual MessageContent MessageContent { get; set; }
}

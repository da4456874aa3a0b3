/*
 * Message tied to an integer page number, with an optional FromDate to ToDate window and a
 * modification stamp; its text lives in CockpitMessageInfos, one entry per language id.
 */
using System;
using System.Collections.Generic;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

[System.Serializable]
public class CockpitMessage : BaseEntity
{
    public int Id { get; set; }
    public int Page { get; set; }
    public DateTime? FromDate { get; set; }
    public DateTime? ToDate { get; set; }
    public int? ModifiedUserId { get; set; }
    public DateTime? ModifiedDate { get; set; }

    public virtual IList<CockpitMessageInfo> CockpitMessageInfos { get; set; }
}

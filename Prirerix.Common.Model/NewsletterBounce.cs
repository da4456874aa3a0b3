using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

/// <summary>
/// Bounced newsletter e-mail address, with reason and count.
/// </summary>
[Serializable]
public class NewsletterBounce : BaseEntity
{
    public int Id { get; set; }
    public string Email { get; set; }
    public string Reason { get; set; }
    public int Count { get; set; }
    public DateTime Occurrence { get; set; }
}

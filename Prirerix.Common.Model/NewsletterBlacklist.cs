using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

/// <summary>
/// E-mail address blocked for a newsletter type.
/// </summary>
[Serializable]
public class NewsletterBlacklist : BaseEntity
{
    public int Id { get; set; }
    public string Email { get; set; }
    public bool NewsletterBlocked { get; set; }
    public DateTime Date { get; set; }
    public int NewsletterType { get; set; }
}

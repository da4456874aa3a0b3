using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

/// <summary>
/// Record of a mailing list export of an organizer or event.
/// </summary>
[Serializable]
public class MailListExportHistory : BaseEntity
{
    public int Id { get; set; }
    public int? OrganizerId { get; set; }
    public int? EventId { get; set; }
    public DateTime ExportedDate { get; set; }
    public string ExportedViewName { get; set; }
    public virtual Event Event { get; set; }
}

using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

/// <summary>
/// Log entry of an organizer app.
/// </summary>
[Serializable]
public class OrganizerAppLog : BaseEntity
{
    public int Id { get; set; }
    public int OrganizerAppId { get; set; }
    public DateTime Date { get; set; }
    public int Status { get; set; }
    public string Message { get; set; }
}

using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

/// <summary>
/// Occupancy of an event layout entry by a zone event.
/// </summary>
[Serializable]
public class Occupancy : BaseEntity
{
    public int Id { get; set; }
    public int EventLayoutId { get; set; }
    public int? ZoneEventId { get; set; }
    public virtual EventLayout EventLayout { get; set; }
    public virtual ZoneEvent ZoneEvent { get; set; }
}

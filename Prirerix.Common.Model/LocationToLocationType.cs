using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

/// <summary>
/// Links a location to one of its location types.
/// </summary>
[Serializable]
public class LocationToLocationType : BaseEntity
{
    public int Id { get; set; }
    public int LocationId { get; set; }
    public int LocationTypeId { get; set; }
    public virtual Location Location { get; set; }
    public virtual LocationType LocationType { get; set; }
}

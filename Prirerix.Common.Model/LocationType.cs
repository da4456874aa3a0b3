using System;
using System.Collections.Generic;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

/// <summary>
/// Type of a location; its names are in LocationTypeInfos.
/// </summary>
[Serializable]
public class LocationType : BaseEntity
{
    public int Id { get; set; }
    public virtual IList<LocationTypeInfo> LocationTypeInfos { get; set; }
    public virtual IList<LocationToLocationType> LocationToLocationTypes { get; set; }
}

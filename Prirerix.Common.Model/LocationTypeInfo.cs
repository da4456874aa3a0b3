using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

/// <summary>
/// Name of a location type in one language.
/// </summary>
[Serializable]
public class LocationTypeInfo : BaseEntity
{
    public int Id { get; set; }
    public int LocationTypeId { get; set; }
    public int LanguageId { get; set; }
    public string Name { get; set; }
    public virtual LocationType LocationType { get; set; }
}

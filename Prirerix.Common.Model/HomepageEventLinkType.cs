using System;
using System.Collections.Generic;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

/// <summary>
/// Kind of link a homepage event points to.
/// </summary>
[Serializable]
public class HomepageEventLinkType : BaseEntity
{
    public int Id { get; set; }
    public string Code { get; set; }
    public string Title { get; set; }
    public int SortOrder { get; set; }
    public virtual IList<HomepageEvent> HomepageEvents { get; set; }
}

/*
 * Persisted shop that belongs to an affiliate organizer through AffiliateId, with its own list of
 * event filters.
 */
using System.Collections.Generic;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

[System.Serializable]
public class AffiliateShop : BaseEntity
{
    public int Id { get; set; }
    public string Name { get; set; }

    public int AffiliateId { get; set; }
    public virtual Organizer Affiliate { get; set; }
    /// <summary>
    /// Starts as an empty list, so filters can be added without a null check.
    /// </summary>
    public virtual IList<AffiliateShopEventFilter> AffiliateShopEventFilters { get; set; } = new List<AffiliateShopEventFilter>();
}

/*
 * One filter rule of an affiliate shop, tied back through AffiliateShopId; FilterType is a plain
 * integer code and FilterContent holds its text.
 */
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

[System.Serializable]
public class AffiliateShopEventFilter : BaseEntity
{
    public int Id { get; set; }
    public int AffiliateShopId { get; set; }
    public int FilterType { get; set; }
    public string FilterContent { get; set; }

    public virtual AffiliateShop AffiliateShop { get; set; }
}

/*
 * Links an event to an optional sales region and an optional tenant for bookkeeping calculation.
 */
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

[System.Serializable]
public class BookKeepingEventCalc : BaseEntity
{
    public int ID { get; set; }
    public int EventID { get; set; }
    public int? SalesRegionID { get; set; }
    public int? TenantID { get; set; }
}

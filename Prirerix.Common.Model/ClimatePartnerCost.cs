/*
 * Per-currency cost parameters: a ratio, a charge percentage, and minimum and maximum charge
 * bounds. It implements IBaseEntity directly instead of deriving from BaseEntity.
 */
using Prirerix.Common.Model.Interfaces;

namespace Prirerix.Common.Model;

[System.Serializable]
public class ClimatePartnerCost : IBaseEntity
{
    public int Id { get; set; }
    public string Currency { get; set; }
    public decimal Ratio { get; set; }
    public decimal ChargePercentage { get; set; }
    public decimal MinimumCharge { get; set; }
    public decimal MaximumCharge { get; set; }
}

/*
 * Describes one insurance charge band in a currency, from FromAmount to ToAmount, with the charge
 * held in Amount and AmountChf.
 */
using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

/// <summary>
/// Ticket insurance charge for an amount range in one currency.
/// </summary>
[Serializable]
public class Insurance : BaseEntity
{
    public int Id { get; set; }
    public string Currency { get; set; }
    /// <summary>
    /// The class enforces no order between FromAmount and ToAmount, and both are non-nullable
    /// decimals that default to 0.
    /// </summary>
    public decimal FromAmount { get; set; }
    public decimal ToAmount { get; set; }
    public decimal Amount { get; set; }
    public decimal AmountChf { get; set; }
    public bool AmountDefined { get; set; }
    public int InsuranceChargeType { get; set; }
    public decimal? PosCommission { get; set; }
    public string InsuranceProductCode { get; set; }
    /// <summary>
    /// DateLimit is nullable, so a band can have no date limit.
    /// </summary>
    public DateTime? DateLimit { get; set; }
}

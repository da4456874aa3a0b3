namespace Prirerix.Common.Extensions;

using System;

/// <summary>
/// Rounding of amounts.
/// </summary>
public static class DecimalExtensions
{
    /// <summary>
    /// CHF amounts are rounded to 0.05 (Rappen), all other currencies to 2 decimals.
    /// </summary>
    public static decimal RoundByCurrency(this decimal value, string currency)
    {
        if (string.Equals(currency, "CHF", StringComparison.OrdinalIgnoreCase))
        {
            return Math.Round(value * 20, MidpointRounding.AwayFromZero) / 20;
        }
        return value.RoundToTwoDigit();
    }

    public static decimal RoundToTwoDigit(this decimal value)
    {
        return Math.Round(value, 2, MidpointRounding.AwayFromZero);
    }
}

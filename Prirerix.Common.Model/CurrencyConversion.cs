/*
 * Conversion factor between two currencies identified by strings, stored as a double rather than a
 * decimal.
 */
namespace Prirerix.Common.Model;

[System.Serializable]
public class CurrencyConversion
{
    public int Id { get; set; }
    public string CurrencyIdFrom { get; set; }
    public string CurrencyIdTo { get; set; }
    public double Factor { get; set; }
}

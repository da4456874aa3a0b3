/*
 * One VAT rate for a country, valid starting from the given date.
 */
using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

[System.Serializable]
public class CountryVatRate : BaseEntity
{
    public int Id { get; set; }
    public int CountryId { get; set; }
    public decimal VatRate { get; set; }
    public DateTime StartingFrom { get; set; }
}

/*
 * Carries a VAT rate for a country together with the date it applies from. The copying constructor
 * copies all four values straight from Model.CountryVatRate, with no conversion or check.
 */
using System;
using Prirerix.Common.Extensions;

namespace Prirerix.Common.ApiModels.CountryVatRate
{
    public class CountryVatRateApiModel
    {
        public int Id { get; set; }

        public int CountryId { get; set; }

        public decimal VatRate { get; set; }

        public DateTime StartingFrom { get; set; }

        public CountryVatRateApiModel()
        {
        }

        public CountryVatRateApiModel(Model.CountryVatRate countryVatRate)
        {
            this.Id = countryVatRate.Id;
            this.CountryId = countryVatRate.CountryId;
            this.VatRate = countryVatRate.VatRate;
            this.StartingFrom = countryVatRate.StartingFrom;
        }
    }
}

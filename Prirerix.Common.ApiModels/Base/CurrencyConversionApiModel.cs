/*
 * Input shape for a currency conversion: a source and a target currency code and a factor. It is
 * checked by property attributes and a class-level validator.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Enumerations.ValidationAttributes;
using Prirerix.Common.Extensions;
using Prirerix.Common.ApiModels.ValidationAttributes.CurrencyConversion;

namespace Prirerix.Common.ApiModels.Base
{
    [ValidateCurrencyConversionApiModel]
    public class CurrencyConversionApiModel : BaseApiModel
    {
        [Required]
        [ValidateCurrencyIsoCode]
        public String CurrencyFrom { get; set; }

        [Required]
        [ValidateCurrencyIsoCode]
        public String CurrencyTo { get; set; }

        /// <summary>
        /// Range accepts factors from 0.1 to 10 inclusive, so 0.05 fails and 1.08 passes.
        /// </summary>
        [Required]
        [Range(0.1f, 10d)]
        public float Factor { get; set; }

        public CurrencyConversionApiModel() : base()
        {
        }
    }
}

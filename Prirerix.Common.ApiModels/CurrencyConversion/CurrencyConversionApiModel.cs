/*
 * Adds an identifier to the base currency conversion model, validated to lie between 1 and
 * int.MaxValue.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.CurrencyConversion
{
    /// <summary>
    /// Currency Conversion API model
    /// </summary>
    public class CurrencyConversionApiModel : ApiModels.Base.CurrencyConversionApiModel
    {
        /// <summary>
        /// Range rejects 0, which is also the value an omitted Id gets, so a missing Id fails
        /// validation.
        /// </summary>
        [Required]
        [Range(1, int.MaxValue)]
        public int Id { get; set; }

        public CurrencyConversionApiModel()
        {
        }
    }
}

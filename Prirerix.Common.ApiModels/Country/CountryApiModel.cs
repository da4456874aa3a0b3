/*
 * Id and name of a country plus its ISO code.
 */
using Prirerix.Common.Extensions;

namespace Prirerix.Common.ApiModels.Country
{
    public class CountryApiModel
    {
        public int Id { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// CountryIso12 codes, maximum two character length.
        /// </summary>
        public string IsoCode { get; set; }

        public CountryApiModel()
        {
        }

        /// <summary>
        /// Id and IsoCode come from the model, but the name comes from the second argument, so the
        /// same model country can be shown under any name given.
        /// </summary>
        public CountryApiModel(Model.Country country, string name)
        {
            Id = country.Id;
            Name = name;
            IsoCode = country.IsoCode;
        }
    }
}

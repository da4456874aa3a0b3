/*
 * Entity that ties a post code in a country, given by CountryId, to one latitude and longitude
 * point.
 */
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model
{
    public class PostCodeCountryCoordinates: BaseEntity
    {
        public int Id { get; set; }

        public int CountryId { get; set; }

        public string PostCode { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }
    }
}

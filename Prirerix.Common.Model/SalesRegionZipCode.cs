/*
 * Zip code range for a sales region, kept as start and end strings, with an integer country code.
 */
using System; 
using Prirerix.Common.Model.Base; 

namespace Prirerix.Common.Model 
{ 
      [Serializable] 
    public class SalesRegionZipCode
    {
        public int Id { get; set; }
        public int SalesRegionId { get; set; }
		public int CountryCode { get; set; }
        public string ZipCodeStart { get; set; }
        public string ZipCodeEnd { get; set; }
    } 
} 

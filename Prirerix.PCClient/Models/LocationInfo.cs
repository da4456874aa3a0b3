/*
 * Holds one language's name and street address for a location, tied to it by LocationId and
 * LanguageId. The Location navigation leads back to the location it describes.
 */
using Prirerix.Common.Model.Interfaces;
using Prirerix.PCClient.Models.Base;

namespace Prirerix.PCClient.Models
{
    /// <summary>
    /// Name and address of a location in one language.
    /// </summary>
    public class LocationInfo : SyncModel, IGlobalizedEntity
    {
        public int LocationId { get; set; }
        public int LanguageId { get; set; }
        public string? Name { get; set; }
        public string? Street { get; set; }
        public string? StreetNumber { get; set; }
        public string? PostalCode { get; set; }
        public string? City { get; set; }

        public virtual Location? Location { get; set; }
    }
}

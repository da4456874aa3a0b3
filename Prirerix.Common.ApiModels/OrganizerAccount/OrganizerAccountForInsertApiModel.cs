/*
 * Input for creating an organizer account; the organizer id must be at least 1, and the currency
 * is required and must pass the custom ISO code check.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Enumerations.ValidationAttributes;

namespace Prirerix.Common.ApiModels.OrganizerAccount
{
    public class OrganizerAccountForInsertApiModel
    {
        [Required]
        [Range(1, int.MaxValue)]
        public int OrganizerId { get; set; }

        [Required]
        [ValidateCurrencyIsoCode]
        public string Currency { get; set; }
    }
}

/*
 * Update input carrying only the currency, which is required and at most three characters long.
 */
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.OrganizerAccount
{
    public class OrganizerAccountForUpdateApiModel
    {
        [Required]
        [MaxLength(3)]
        public string Currency { get; set; }
    }
}

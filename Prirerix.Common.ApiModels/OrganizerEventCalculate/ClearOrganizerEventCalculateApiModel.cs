/*
 * Request to clear an event calculation, carrying the organizer's email, optional CC addresses, a
 * remark and whether mail may be sent.
 */
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.OrganizerEventCalculate
{
    public class ClearOrganizerEventCalculateApiModel
    {
        [Required]
        public string OrganizerEmail { get; set; }

        /// <summary>
        /// Semicolon-separated address list; null or empty passes.
        /// </summary>
        [RegularExpression(@"[-\w+.%]+@[\w-.]+\.[A-Za-z]{2,}(?:\s*;\s*[-\w+.%]+@[\w-.]+\.[A-Za-z]{2,}){0,}$")]
        public string OrganizerCcEmail { get; set; }
        public string Remark { get; set; }
        [Required]
        public bool CanSendEmail { get; set; }
    }
}

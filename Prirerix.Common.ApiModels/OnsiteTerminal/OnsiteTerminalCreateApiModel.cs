/*
 * Request body for creating an onsite terminal; TerminalId must be non-null and not empty or
 * whitespace.
 */
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.OnsiteTerminal
{
    public class OnsiteTerminalCreateApiModel
    {
        [Required]
        public string TerminalId { get; set; }
    }
}

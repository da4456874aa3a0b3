/*
 * Row creation request; with AllowEmptyStrings false, Required rejects a null, empty or
 * whitespace-only Name.
 */
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.Row
{
    public class CreateRowApiModel
    {
        [Required(AllowEmptyStrings = false)]
        public string Name { get; set; }

        public bool ContinuousSeatSelection { get; set; }

        public CreateRowApiModel()
        {
        }
    }
}

/*
 * Row update request: Id must be 1 or more, so the default 0 fails, and Name may not be null,
 * empty or whitespace.
 */
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.Row
{
    public class UpdateRowApiModel
    {
        [Required]
        [Range(1, int.MaxValue)]
        public int Id { get; set; }

        [Required(AllowEmptyStrings = false)]
        public string Name { get; set; }

        public bool ContinuousSeatSelection { get; set; }

        public UpdateRowApiModel()
        {
        }
    }
}

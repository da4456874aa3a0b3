/*
 * Row as returned by the API; the mapping constructor copies the id, zone id and seat-selection
 * flag and renames the model's RowName to Name.
 */
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.Row
{
    public class RowApiModel
    {
        public int Id { get; set; }
        public int ZoneId { get; set; }
        public string Name { get; set; }

        public bool ContinuousSeatSelection { get; set; }

        public RowApiModel()
        {
        }

        public RowApiModel(Common.Model.Row row)
        {
            Id = row.Id;
            ZoneId = row.ZoneId;
            Name = row.RowName;
            ContinuousSeatSelection = row.ContinuousSeatSelection;
        }
    }
}

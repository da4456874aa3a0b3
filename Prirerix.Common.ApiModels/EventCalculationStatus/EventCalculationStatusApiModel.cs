/*
 * Pairs an event calculation status identifier with its description.
 */
namespace Prirerix.Common.ApiModels.EventCalculationStatus
{
    public class EventCalculationStatusApiModel
    {
        public int Id { get; set; }
        public string Description { get; set; }
    }
}

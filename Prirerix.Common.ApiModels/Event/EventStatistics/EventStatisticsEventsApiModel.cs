/*
 * Packs many event entries into one list, extending BaseApiModel with that collection.
 */
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.Event.EventStatistics;

public class EventStatisticsEventsApiModel : BaseApiModel
{
  public IList<EventStatisticsEventApiModel> Events { get; set; }
}

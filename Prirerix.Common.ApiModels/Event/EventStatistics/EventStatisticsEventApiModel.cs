/*
 * Holds one event's id, name and offset-aware start time, with no logic of its own.
 */
namespace Prirerix.Common.ApiModels.Event.EventStatistics;

public class EventStatisticsEventApiModel
{
  public int Id { get; set; }
  public string Name { get; set; }
  public DateTimeOffset Start { get; set; }
}

/*
 * Describes one event by id, date and name, and the date keeps its UTC offset.
 */
namespace Prirerix.Common.ApiModels.Event.EventsForEntranceControl;

public class EntranceControlEventApiModel
{
  public int EventId { get; set; }
  public DateTimeOffset EventDate { get; set; }
  public string EventName { get; set; }
}

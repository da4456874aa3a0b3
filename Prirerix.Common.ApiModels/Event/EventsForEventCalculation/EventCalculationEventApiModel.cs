/*
 * Holds an event's id, name and offset-aware start moment as settable properties.
 */
namespace Prirerix.Common.ApiModels.Event.EventsForEventCalculation;

public class EventCalculationEventApiModel
{
  public int Id { get; set; }
  public string Name { get; set; }
  public DateTimeOffset Start { get; set; }
}

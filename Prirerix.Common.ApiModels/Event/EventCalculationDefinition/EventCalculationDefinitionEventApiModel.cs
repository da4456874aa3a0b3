/*
 * Holds one event's numeric id, display name and start time, which keeps its UTC offset, as plain
 * settable properties.
 */
namespace Prirerix.Common.ApiModels.Event.EventCalculationDefinition;

public class EventCalculationDefinitionEventApiModel
{
  public int Id { get; set; }
  public string Name { get; set; }
  public DateTimeOffset Start { get; set; }
}

/*
 * Carries an event's id, its name, a separate EventNameForUrl string, its start time and a
 * TenantId.
 */
namespace Prirerix.Common.ApiModels.Event.EventsForEventLinkGeneration;

public class EventLinkGenerationEventApiModel
{
  public int Id { get; set; }
  public string Name { get; set; }
  public string EventNameForUrl { get; set; }
  public DateTimeOffset Start { get; set; }
  public int TenantId { get; set; }
}

/*
 * Wraps many of these event entries in one IList, inheriting BaseApiModel's members.
 */
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.Event.EventsForEventLinkGeneration;

public class EventLinkGenerationEventsApiModel : BaseApiModel
{
  public IList<EventLinkGenerationEventApiModel> Events { get; set; }
}

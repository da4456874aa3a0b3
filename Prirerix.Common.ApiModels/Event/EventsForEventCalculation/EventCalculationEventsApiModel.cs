/*
 * Collects several event entries into one IList alongside BaseApiModel's own members.
 */
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.Event.EventsForEventCalculation;

public class EventCalculationEventsApiModel : BaseApiModel
{
  public IList<EventCalculationEventApiModel> Events { get; set; }
}

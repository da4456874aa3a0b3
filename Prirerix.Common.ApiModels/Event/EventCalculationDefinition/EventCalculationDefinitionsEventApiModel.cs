/*
 * Groups the single-event entries into one list, on top of whatever members BaseApiModel supplies.
 */
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.Event.EventCalculationDefinition;

public class EventCalculationDefinitionsEventApiModel : BaseApiModel
{
  public IList<EventCalculationDefinitionEventApiModel> Events { get; set; }
}

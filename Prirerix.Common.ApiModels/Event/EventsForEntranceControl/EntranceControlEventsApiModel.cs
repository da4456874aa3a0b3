/*
 * Exposes a concrete List of event entries, extending BaseApiModel with that collection.
 */
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.Event.EventsForEntranceControl;

public class EntranceControlEventsApiModel : BaseApiModel
{
  public List<EntranceControlEventApiModel> Events { get; set; }
}

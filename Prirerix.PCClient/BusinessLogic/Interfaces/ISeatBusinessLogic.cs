/*
 * Declares a query of a zone's seats as an API model, with the event id optional.
 */
using Prirerix.Common.ApiModels.SeatMap;

namespace Prirerix.PCClient.BusinessLogic.Interfaces;

public interface ISeatBusinessLogic
{
    SeatsApiModel GetSeatsOfZone(int zoneId, int? eventId);
}

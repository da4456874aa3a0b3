/*
 * Declares a query that returns an event's seat occupancies as an int-keyed dictionary of API
 * models.
 */
using Prirerix.Common.ApiModels.SeatOccupancy;

namespace Prirerix.PCClient.BusinessLogic.Interfaces;

public interface ISeatOccupancyBusinessLogic
{
    IDictionary<int, SeatOccupancyApiModel> GetSeatOccupanciesOfEvent(int eventId);
}

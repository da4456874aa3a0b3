/*
 * Declares a nullable seat map lookup by id, a parameterless list of maps to synchronize, and an
 * asynchronous sync by id.
 */
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.BusinessLogic.Interfaces;

public interface ISeatMapBusinessLogic
{
    SeatMap? GetSeatMapById(int seatMapId);

    IList<SeatMap> GetSeatMapsToSynchronize();

    Task SyncSeatMap(int seatMapId);
}

/*
 * Declares a parameterless occupancy query and an asynchronous sync of one occupancy, given its
 * id.
 */
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.BusinessLogic.Interfaces;

public interface IOccupancyBusinessLogic
{
    IList<Occupancy> GetOccupancyByLastTimeSynchronized();
    Task SyncOccupancy(int occupancyId);
}

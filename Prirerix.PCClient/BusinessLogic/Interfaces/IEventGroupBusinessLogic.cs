/*
 * Contract for counting, syncing and listing an organizer's event groups.
 */
namespace Prirerix.PCClient.BusinessLogic.Interfaces
{
    public interface IEventGroupBusinessLogic
    {
        int CountEventGroupsOfOrganizer(int organizerId);

        /// <summary>
        /// The defaults take everything in one call: up to int.MaxValue items, skipping none.
        /// </summary>
        Task SyncEventGroups(int organizerId, int numberToTake = int.MaxValue, int numberToSkip = 0);

        IList<int> GetEventGroupIdsOfOrganizer(int organizerId);
    }
}

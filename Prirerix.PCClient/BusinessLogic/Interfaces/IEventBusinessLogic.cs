/*
 * Contract for reading locally stored events, with optional event info and ticket types, and for
 * syncing an organizer's events in pages.
 */
namespace Prirerix.PCClient.BusinessLogic.Interfaces
{
    public interface IEventBusinessLogic
    {
        Models.Event GetEventById(int eventId, bool includeEventInfo = false, bool includeTicketTypes = false, bool includeTicketTypesInfos = false);

        HashSet<int> GetEventIdsOfTicketTypes(IList<int> ticketTypeIds);

        int CountEventsOfOrganizer(int organizerId);

        /// <summary>
        /// numberToTake comes before numberToSkip here, the reverse of the badge settings sync.
        /// </summary>
        Task SyncEventsOfOrganizer(int organizerId, int numberToTake, int numberToSkip, Func<int, Task> callback = null);

        /// <summary>
        /// All filters are optional; with the defaults no paging applies (take int.MaxValue, skip
        /// 0) and the ordering string is Start DESC, End DESC. organizerId is a long here but an
        /// int in the other members.
        /// </summary>
        IDictionary<int, Models.Event> GetEvents(long? organizerId = null, IList<int> eventIds = null, string filterText = null,
            DateTime? fromDate = null, DateTime? toDate = null, bool includeEventInfo = false,
            bool includeTicketTypes = false, bool includeTicketTypesInfos = false, bool includeOnlyEventsWithTicketTypes = false,
            bool includeOnlyEventsWithoutSeatMap = false, string orderBy = "Start DESC, End DESC", int numberToTake = int.MaxValue, int numberToSkip = 0);

        IList<int> GetEventIdsOfOrganizer(int organizerId, DateTime? fromDate = null, DateTime? toDate = null);

        IList<int> GetLocationIdsOfEventsByOrganizerId(int organizerId);
    }
}

/*
 * Declares one asynchronous operation that syncs an event group's events, given the group id and a
 * language code.
 */
namespace Prirerix.PCClient.BusinessLogic.Interfaces;

public interface IEventGroupEventBusinessLogic
{
    Task SyncEventGroupEvents(int eventGroupId, string languageCode);
}

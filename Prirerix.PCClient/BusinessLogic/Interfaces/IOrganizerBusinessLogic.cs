/*
 * Declares organizer lookups by a text filter or by id, and an asynchronous sync of the logged-in
 * user's organizer.
 */
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.BusinessLogic.Interfaces;

public interface IOrganizerBusinessLogic
{
    IList<Organizer> GetOrganizers(string filter);
    Organizer GetOrganizerById(int id);
    Task SyncOrganizerOfLoginUser(int loginUserOrganizerId);
}

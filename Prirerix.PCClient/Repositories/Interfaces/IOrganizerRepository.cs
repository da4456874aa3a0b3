/*
 * Declares storage for organizers: one read by id with an optional address, several by id into a
 * dictionary, a list matched by a filter string, single or bulk insert, and single update.
 */
using System.Collections.Generic;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces
{
    public interface IOrganizerRepository : IPcClientRepository
    {
        Organizer GetOrganizerById(int organizerId, bool includeAddress = false);
        IDictionary<int, Organizer> GetOrganizersByIds(IList<int> organizerIds);
        IList<Organizer> GetOrganizers(string filter);
        void InsertOrganizers(IList<Organizer> organizers);
        void InsertOrganizer(Organizer organizer);
        void UpdateOrganizer(Organizer organizer);
    }
}

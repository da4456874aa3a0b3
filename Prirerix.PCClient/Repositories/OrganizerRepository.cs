/*
 * Loads organizers by id, by a list of ids or by username prefix, and stages new or changed
 * organizers on the shared context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories
{
    public class OrganizerRepository : PcClientRepository, IOrganizerRepository
    {
        public OrganizerRepository(PcClientDbContext dbContext) : base(dbContext) { }

        public Organizer GetOrganizerById(int organizerId, bool includeAddress = false)
        {
            // The id filter is applied here and again in FirstOrDefault, and both pick the same
            // row; a missing id returns null.
            var query = DbContext.Organizers.Where(o => o.Id == organizerId).AsQueryable();

            if (includeAddress)
            {
                query = query.Include(o => o.Address);
            }

            return query.FirstOrDefault(o => o.Id == organizerId);
        }

        public IDictionary<int, Organizer> GetOrganizersByIds(IList<int> organizerIds)
        {
            // Contains over the id list becomes one set query; the result is keyed by Id, and a
            // requested id with no row has no entry.
            return DbContext.Organizers.Where(o => organizerIds.Contains(o.Id)).ToDictionary(o => o.Id);
        }

        public IList<Organizer> GetOrganizers(string filter)
        {
            // Returns at most ten organizers whose Username begins with filter; an empty filter
            // matches every username.
            return DbContext.Organizers.Where(o => o.Username.StartsWith(filter)).Take(10).ToList();
        }

        public void InsertOrganizers(IList<Organizer> organizers)
        {
            DbContext.Organizers.AddRange(organizers);
        }

        public void InsertOrganizer(Organizer organizer)
        {
            Insert(organizer);
        }

        public void UpdateOrganizer(Organizer organizer)
        {
            Update(organizer);
        }
    }
}

/*
 * Reads and stages changes to the rows linking organizers to points of sale in PcClientDbContext,
 * looked up and deleted by organizer id. Queries run at once and return lists, while inserts,
 * updates and deletes go to the DbSet or through the Insert and Update helpers of
 * PcClientRepository. When they reach the database depends on how the shared context is saved.
 */
using System.Collections.Generic;
using System.Linq;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories
{
    public class OrganizerByPointOfSaleRepository : PcClientRepository, IOrganizerByPointOfSaleRepository
    {
        public OrganizerByPointOfSaleRepository(PcClientDbContext dbContext) : base(dbContext) { }

        public IList<OrganizerByPointOfSale> GetOrganizerByPointOfSales(int organizerId)
        {
            // Filters by organizer only; an organizer with no links yields an empty list, not
            // null.
            return DbContext.OrganizerByPointOfSales
                .Where(ep => ep.OrganizerId == organizerId)
                .ToList();
        }

        public void InsertOrganizerByPointOfSales(IList<OrganizerByPointOfSale> organizerByPointOfSales)
        {
            // AddRange only marks the rows as added in the change tracker; nothing in this method
            // saves them.
            DbContext.OrganizerByPointOfSales.AddRange(organizerByPointOfSales);
        }

        public void InsertOrganizerByPointOfSale(OrganizerByPointOfSale organizerByPointOfSale)
        {
            Insert(organizerByPointOfSale);
        }

        public void UpdateOrganizerByPointOfSales(IList<OrganizerByPointOfSale> organizerByPointOfSales)
        {
            foreach (var organizerByPointOfSale in organizerByPointOfSales)
            {
                UpdateOrganizerByPointOfSale(organizerByPointOfSale);
            }
        }

        public void UpdateOrganizerByPointOfSale(OrganizerByPointOfSale organizerByPointOfSale)
        {
            Update(organizerByPointOfSale);
        }

        public void DeleteOrganizerByPointOfSales(int organizerId)
        {
            // The inner query is enumerated to load every link of the organizer, and each one is
            // then marked deleted; if none match, nothing is removed.
            DbContext.OrganizerByPointOfSales.RemoveRange(DbContext.OrganizerByPointOfSales.Where(op => op.OrganizerId == organizerId));
        }
    }
}

/*
 * Finds cancelled-ticket records by cancellation date range and adds new ones through the shared
 * repository base.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Prirerix.Common.Model.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories
{
    public class OrganizerCancelledTicketRepository : PcClientRepository, IOrganizerCancelledTicketRepository
    {
        public OrganizerCancelledTicketRepository(PcClientDbContext dbContext) : base(dbContext) { }

        public IList<OrganizerCancelledTicket> GetOrganizerCancelledTicketsByDates(DateTime fromDate, DateTime toDate, bool includeTicket = false)
        {
            // Both bounds are inclusive, so a toDate set to midnight leaves out cancellations
            // later that same day.
            var cancelledTickets = DbContext.OrganizerCancelledTickets
                .Where(t => t.CancelledDate >= fromDate && t.CancelledDate <= toDate);

            if (includeTicket)
            {
                // Loads the related Ticket only on request; otherwise this query leaves it
                // unloaded.
                cancelledTickets = cancelledTickets.Include(ct => ct.Ticket);
            }

            // ToList runs the query here, so later changes to the table do not alter the returned
            // list.
            return cancelledTickets.ToList();
        }

        public void InsertOrganizerCancelledTicket(OrganizerCancelledTicket organizerCancelledTicket)
        {
            Insert(organizerCancelledTicket);
        }
    }
}

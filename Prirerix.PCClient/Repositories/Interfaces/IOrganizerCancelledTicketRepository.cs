/*
 * Declares storage for organizer-cancelled ticket records. Through this contract they are only
 * inserted and read back by a date range, optionally with their ticket.
 */
using System;
using System.Collections.Generic;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces
{
    public interface IOrganizerCancelledTicketRepository : IPcClientRepository
    {
        void InsertOrganizerCancelledTicket(OrganizerCancelledTicket organizerCancelledTicket);
        IList<OrganizerCancelledTicket> GetOrganizerCancelledTicketsByDates(DateTime fromDate, DateTime toDate, bool includeTicket = false);
    }
}

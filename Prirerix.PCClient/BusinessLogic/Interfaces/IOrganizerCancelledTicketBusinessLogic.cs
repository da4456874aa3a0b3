/*
 * Declares a date-range query of cancelled ticket records. The related ticket is requested through
 * includeTicket, which defaults to false.
 */
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.BusinessLogic.Interfaces;

public interface IOrganizerCancelledTicketBusinessLogic
{
    IList<OrganizerCancelledTicket> GetOrganizerCancelledTicketsByDates(DateTime fromDate, DateTime toDate,
        bool includeTicket = false);
}

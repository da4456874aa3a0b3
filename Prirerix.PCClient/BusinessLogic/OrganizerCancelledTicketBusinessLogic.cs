/*
 * Passes the query for organizer-cancelled tickets in a date range straight to the repository.
 */
using System;
using System.Collections.Generic;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.BusinessLogic
{
    public class OrganizerCancelledTicketBusinessLogic : IOrganizerCancelledTicketBusinessLogic
    {
        #region Fields

        private readonly IOrganizerCancelledTicketRepository _organizerCancelledTicketRepository;

        #endregion

        #region Constructor

        public OrganizerCancelledTicketBusinessLogic(
            IOrganizerCancelledTicketRepository organizerCancelledTicketRepository)
        {
            _organizerCancelledTicketRepository = organizerCancelledTicketRepository;
        }

        #endregion

        #region Methods

        /// <summary>
        /// No checks or filtering happen here: whether the range ends are inclusive, what happens
        /// when fromDate is after toDate, and what includeTicket loads are all decided by the
        /// repository.
        /// </summary>
        public IList<OrganizerCancelledTicket> GetOrganizerCancelledTicketsByDates(DateTime fromDate, DateTime toDate, bool includeTicket = false)
        {
            return _organizerCancelledTicketRepository.GetOrganizerCancelledTicketsByDates(fromDate, toDate, includeTicket);
        }

        #endregion
    }
}

/*
 * Ticket type summary: id, name and an optional start date.
 */
using System;

namespace Prirerix.Common.ApiModels.Ticket
{
    public class TicketTypeApiModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public DateTime? StartDate { get; set; }
    }
}

/*
 * Carries the ticket type ids for updating a group's ticket types; the list has no validation
 * here, so it may be null, empty or hold repeats.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.TicketTypeGroup
{
    public class TicketTypeGroupTicketTypesUpdateApiModel
    {
        public IList<int> TicketTypeIds { get; set; }
    }
}

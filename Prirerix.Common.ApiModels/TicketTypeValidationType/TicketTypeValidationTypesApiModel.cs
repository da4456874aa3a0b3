/*
 * Wrapper that exposes ticket type validation types as the ValidationTypes list.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.TicketTypeValidationType
{
    public class TicketTypeValidationTypesApiModel
    {
        public IList<TicketTypeValidationTypeApiModel> ValidationTypes { get; set; }
    }
}

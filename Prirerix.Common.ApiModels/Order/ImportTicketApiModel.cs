/*
 * Ticket used in an order import, extending TicketApiModel with scan state, the original VAT and
 * nested child tickets of the same type.
 */
using System.Collections.Generic;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.Order
{
    public class ImportTicketApiModel : TicketApiModel
    {
        public bool IsScanned { get; set; }
        public decimal OriginalVat { get; set; }
        public IList<ImportTicketApiModel> ChildrenTickets { get; set; }
    }
}

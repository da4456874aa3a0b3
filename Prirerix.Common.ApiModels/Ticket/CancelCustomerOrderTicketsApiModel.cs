/*
 * Request body naming one order and the tickets of that order to cancel, plus an AddPayback flag.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.Ticket
{
    public class CancelCustomerOrderTicketsApiModel
    {
        #region Properties

        /// <summary>
        /// Range rejects an order id of 0 or below.
        /// </summary>
        [Required]
        [Range(1, int.MaxValue)]
        public int OrderId { get; set; }
        /// <summary>
        /// Required rejects only a null list; an empty list passes.
        /// </summary>
        [Required]
        public List<int> TicketIds { get; set; } = default!;
        public bool AddPayback { get; set; }

        #endregion Properties
    }
}

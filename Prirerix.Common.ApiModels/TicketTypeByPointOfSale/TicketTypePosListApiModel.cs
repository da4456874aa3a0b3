/*
 * Wraps a list of point-of-sale and ticket type pairs under PosList.
 */
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.TicketTypeByPointOfSale
{
    public class TicketTypePosListApiModel
    {
        #region Properties

        public IList<TicketTypePosApiModel> PosList { get; set; }
        #endregion
    }
}

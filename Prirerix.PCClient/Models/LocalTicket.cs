/*
 * A locally stored ticket that adds OccupancyId, TicketId and an IsScanned flag to BaseTicket.
 */
namespace Prirerix.PCClient.Models
{
    using Base;
    using System.Collections.Generic;

    public class LocalTicket : BaseTicket, IBaseModel
    {
        public int? OccupancyId { get; set; }

        #region Methods

        public int? TicketId { get; set; }

        public bool IsScanned { get; set; }

        #endregion

        #region Navigation

        /// <summary>
        /// ParentTicket and ChildrenTickets let one ticket hold child tickets of the same type.
        /// </summary>
        public virtual LocalTicket ParentTicket { get; set; }

        public virtual IList<LocalTicket> ChildrenTickets { get; set; }

        public virtual LocalOrder LocalOrder { get; set; }

        #endregion
    }
}

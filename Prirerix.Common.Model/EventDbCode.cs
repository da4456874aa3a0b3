using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model
{
    /// <summary>
    /// Model class for EventDbCode
    /// </summary>
    public class EventDbCode : BaseEntity
    {
        /// <summary>
        /// Id of EventDbCode
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// EventId of EventDbCode
        /// </summary>
        public int? EventId { get; set; }

        /// <summary>
        /// TicketTypeId of EventDbCode
        /// </summary>
        public int? TicketTypeId { get; set; }

        /// <summary>
        /// OrganizerId of EventDbCode
        /// </summary>
        public int? OrganizerId { get; set; }

        /// <summary>
        /// Used of EventDbCode
        /// </summary>
        public bool Used { get; set; }

        /// <summary>
        /// InvitationCode of EventDbCode
        /// </summary>
        public string InvitationCode { get; set; }
    }
}

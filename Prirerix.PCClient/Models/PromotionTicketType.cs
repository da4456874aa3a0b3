/*
 * Links a promotion to one ticket type by their ids. Both references have no initializer, so they
 * stay null until assigned.
 */
using Prirerix.PCClient.Models.Base;

namespace Prirerix.PCClient.Models
{
    public class PromotionTicketType : SyncModel, IBaseModel
    {
        public int PromotionId { get; set; }
        public int TicketTypeId { get; set; }

        public virtual Promotion Promotion { get; set; }
        public virtual TicketType TicketType { get; set; }
    }
}

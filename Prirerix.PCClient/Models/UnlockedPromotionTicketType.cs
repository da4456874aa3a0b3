/*
 * Joins a promotion to a ticket type by id. It has the same shape as PromotionTicketType but is
 * kept as a separate list on Promotion.
 */
using Prirerix.PCClient.Models.Base;

namespace Prirerix.PCClient.Models
{
    public class UnlockedPromotionTicketType : SyncModel, IBaseModel
    {
        public int PromotionId { get; set; }
        public int TicketTypeId { get; set; }

        public virtual Promotion Promotion { get; set; }
        public virtual TicketType TicketType { get; set; }
    }
}

/*
 * Represents one code issued for a promotion. It flags whether the code has been used and lists
 * the local tickets linked to it.
 */
using System.Collections.Generic;
using Prirerix.PCClient.Models.Base;

namespace Prirerix.PCClient.Models
{
    public class PromotionCode : SyncModel, IBaseModel
    {
        public int PromotionId { get; set; }
        public string? Code { get; set; }
        public bool IsUsed { get; set; }

        public virtual Promotion? Promotion { get; set; }
        public virtual IList<LocalTicket>? LocalTickets { get; set; }
    }
}

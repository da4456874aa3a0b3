/*
 * One code belonging to a promotion through PromotionId, with a used flag, an optional address and
 * the tickets booked with it. Code and CodeLower are separate settable properties, and nothing in
 * this class keeps them in step.
 */
using System;
using System.Collections.Generic;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model
{
    [Serializable]
    public class PromotionCode
    {
        public long Id { get; set; }
        public long PromotionId { get; set; }
        public string Code { get; set; }
        public bool IsUsed { get; set; }
        public int? AddressId { get; set; }
        public string CodeLower { get; set; }

        public virtual Address Address { get; set; }
        public virtual Promotion Promotion { get; set; }
        public virtual IList<Ticket> Tickets { get; set; }
    }
}

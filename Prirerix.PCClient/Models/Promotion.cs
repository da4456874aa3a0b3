/*
 * Describes a promotion owned by an organizer. It may target an event, a ticket type or an event
 * group, and it either changes the price (by an amount, a percentage or a set price) or unlocks
 * ticket types. It carries optional limits, codes and a Start–Stop window.
 */
using System;
using System.Collections.Generic;
using Prirerix.Common.Model;
using Prirerix.Common.Model.Interfaces;
using Prirerix.PCClient.Models.Base;

namespace Prirerix.PCClient.Models
{
    public class Promotion : SyncModel, IPromotion, IBaseEntity
    {
        public int OrganizerId { get; set; }
        public int? EventId { get; set; }
        public int? TicketTypeId { get; set; }
        public int? EventGroupId { get; set; }
        /// <summary>
        /// This flag is nullable, so null is a third state apart from false and must be handled
        /// explicitly.
        /// </summary>
        public bool? IsAlwaysValid { get; set; }
        public bool IsDiscount { get; set; }
        public bool IsDiscountInPercentage { get; set; }
        /// <summary>
        /// Discount is nullable, so a discount promotion may still carry no value. Nothing here
        /// keeps it within 0–100 when IsDiscountInPercentage is set.
        /// </summary>
        public decimal? Discount { get; set; }
        public decimal? Price { get; set; }
        public bool? IsUnlockTicketType { get; set; }
        public int? MaxDiscountedTicketsPerOrder { get; set; }
        public int? MaxNumberOfTicketsPerEvent { get; set; }
        public int? TotalPromoTickets { get; set; }
        public string? Description { get; set; }
        public DateTime DateCreated { get; set; }
        public bool? IsUserDefined { get; set; }
        public bool OrderLevel { get; set; }
        public bool IsVoucher { get; set; }
        public DateTime? Start { get; set; }
        public DateTime? Stop { get; set; }

        public virtual TicketType? TicketType { get; set; }
        /// <summary>
        /// The id properties above and these references are separate, and setting one does not
        /// update the other.
        /// </summary>
        public virtual IList<PromotionTicketType>? PromotionTicketTypes { get; set; }
        public virtual IList<UnlockedPromotionTicketType>? UnlockedTicketTypes { get; set; }
        public virtual Event? Event { get; set; }
        public virtual Organizer? Organizer { get; set; }
        public virtual IList<PromotionCode>? PromotionCodes { get; set;}
    }
}

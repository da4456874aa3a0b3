/*
 * Promotion owned by an organizer, optionally narrowed to an event, a ticket type or an event
 * group, with discount or price settings, ticket-type unlocking, per-order and total limits, a
 * start and stop window and a voucher flag. Two comma-separated id strings are turned into integer
 * lists each time they are read. Codes and point-of-sale links hang off it as collections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Linq.Expressions;
using Prirerix.Common.Model.Base;
using Prirerix.Common.Model.Interfaces;
using Prirerix.Common.Utilities;

namespace Prirerix.Common.Model
{
    [Serializable]
    public class Promotion : BaseEntity, IPromotion
    {
        public long Id { get; set; }
        public int OrganizerId { get; set; }
        public int? EventId { get; set; }
        public int? TicketTypeId { get; set; }
        public int? EventGroupId { get; set; }
        public string TicketTypesGroup { get; set; }
        /// <summary>
        /// Builds a new list on every read, so adding to or removing from the returned list never
        /// changes TicketTypesGroup; assign the string instead.
        /// </summary>
        public IList<int> TicketTypes
        {
            get
            {
                var result = new List<int>();
                if (string.IsNullOrEmpty(TicketTypesGroup))
                {
                    return result;
                }

                // Drops tokens that are empty or do not parse as int, including values too large
                // for int, so "3,,x,7" yields [3, 7] and a null or empty group yields an empty
                // list.
                return TicketTypesGroup.Split(',')
                    .Where(tt => !string.IsNullOrEmpty(tt) && int.TryParse(tt, out int n)).Select(int.Parse)
                    .ToList();
            }
        }

        /// <summary>
        /// Derived only from UsageLimit and not stored as a column: a promotion with no usage limit
        /// counts as always valid.
        /// </summary>
        [NotMapped]
        public bool IsAlwaysValid
        {
            get => !UsageLimit.HasValue;
        }

        public bool IsDiscount { get; set; }
        public bool IsDiscountInPercentage { get; set; }
        /// <summary>
        /// Nullable so a promotion can have no discount or price set; IsDiscountInPercentage
        /// decides whether Discount is read as a percentage or an amount.
        /// </summary>
        public decimal? Discount { get; set; }
        public decimal? Price { get; set; }
        public bool? IsUnlockTicketType { get; set; }
        public string UnlockTicketTypeGroup { get; set; }
        public IList<int> UnlockTicketTypes
        {
            get
            {
                var result = new List<int>();
                if (string.IsNullOrEmpty(UnlockTicketTypeGroup))
                {
                    return result;
                }

                // Same parsing as TicketTypes: "12,abc,5" gives [12, 5], and the list is rebuilt
                // on every read.
                return UnlockTicketTypeGroup.Split(',')
                    .Where(tt => !string.IsNullOrEmpty(tt) && int.TryParse(tt, out int n)).Select(int.Parse).ToList();
            }

        }
        public int? MaxDiscountedTicketsPerOrder { get; set; }
        public int? TotalPromoTickets { get; set; }
        public string Description { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateModified { get; set; }
        public DateTime? Start { get; set; }
        public DateTime? Stop { get; set; }
        public bool? IsUserDefined { get; set; }
        public string PromotionAcceptedText { get; set; }
        public bool OrderLevel { get; set; }
        public bool IsVoucher { get; set; }
        public int? UsageLimit { get; set; }
        public int? CreatedBy { get; set; }
        public int? ModifiedBy { get; set; }
        public int? MaxNumberOfTicketsPerEvent { get; set; }
        public int? FolderId { get; set; }

        public virtual TicketType TicketType { get; set; }
        public virtual IList<PromotionCode> PromotionCodes { get; set; }
        public virtual Event Event { get; set; }
        public virtual Organizer Organizer { get; set; }
        public virtual IList<PromotionPointOfSale> PromotionPointOfSales { get; set; }
    }
}

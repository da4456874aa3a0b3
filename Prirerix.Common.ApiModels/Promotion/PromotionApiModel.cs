/*
 * Shared promotion payload that the create, update and view models extend, with the detail view
 * building on the view. Data annotations bound single fields, and the ValidatePromotionApiModel
 * attribute is applied to the class as a whole. The second constructor maps a domain Promotion
 * into this payload and fills defaults for some nullable values. It sets no Id; the derived models
 * declare and fill their own.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.ValidationAttributes.Promotion;
using Model = Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.Promotion
{
    [ValidatePromotionApiModel]
    public class PromotionApiModel
    {
        [Required]
        [Range(1, int.MaxValue)]
        public int OrganizerId { get; set; }

        /// <summary>
        /// Virtual so that PromotionCreateApiModel can override it and add Required; here a null
        /// description passes validation.
        /// </summary>
        [MaxLength(100)]
        public virtual string Description { get; set; }

        /// <summary>
        /// Range attributes skip null, so each optional id is either absent or at least 1.
        /// </summary>
        [Range(1, int.MaxValue)]
        public int? EventId { get; set; }

        [Range(1, int.MaxValue)]
        public int? TicketTypeId { get; set; }

        [Range(1, int.MaxValue)]
        public int? EventGroupId { get; set; }

        /// <summary>
        /// Accepts null or any value of zero or more; Discount below follows the same rule.
        /// </summary>
        [Range(0, double.MaxValue)]
        public decimal? Price { get; set; }

        [Range(0, int.MaxValue)]
        public int? MaxDiscountedTicketsPerOrder { get; set; }

        [Range(0, int.MaxValue)]
        public int? TotalPromoTickets { get; set; }

        public bool IsDiscount { get; set; }

        public bool IsDiscountInPercentage { get; set; }

        public bool IsVoucher { get; set; }

        [Range(0, double.MaxValue)]
        public decimal? Discount { get; set; }

        public bool? IsUserDefined { get; set; }

        public bool OrderLevel { get; set; }

        public int? MaxNumberOfTicketsPerEvent { get; set; }

        public DateTime? Start { get; set; }

        public DateTime? Stop { get; set; }

        public IEnumerable<int> TicketTypesGroup { get; set; }
        
        public IEnumerable<int> UnlockTicketTypeGroup { get; set; }

        public int? FolderId { get; set; }

        public int? UsageLimit { get; set; }

        public DateTime? ModifiedDate { get; set; }

        /// <summary>
        /// Derived, not stored: true exactly when UsageLimit is null, so UsageLimit 5 gives false
        /// and no limit gives true. It has no setter, so it only reports a value.
        /// </summary>
        public bool IsAlwaysValid
        {
            get { return !UsageLimit.HasValue; }
        }


        public PromotionApiModel() { }

        public PromotionApiModel(Model.Promotion promotion)
        {
            OrganizerId = promotion.OrganizerId;
            Description = promotion.Description;

            EventId = promotion.EventId;
            TicketTypeId = promotion.TicketTypeId;
            EventGroupId = promotion.EventGroupId;

            // Nullable amounts and counts are coalesced to 0, so a promotion without a price shows
            // 0 rather than null, while the ids above keep their nulls.
            Price = promotion.Price ?? 0;
            MaxDiscountedTicketsPerOrder = promotion.MaxDiscountedTicketsPerOrder ?? 0;

            TotalPromoTickets = promotion.TotalPromoTickets ?? 0;

            IsDiscount = promotion.IsDiscount;
            IsDiscountInPercentage = promotion.IsDiscountInPercentage;
            Discount = promotion.Discount ?? 0;

            // A missing IsUserDefined becomes false, while Start, Stop,
            // MaxNumberOfTicketsPerEvent, FolderId and UsageLimit below pass through unchanged.
            IsUserDefined = promotion.IsUserDefined ?? false;
            OrderLevel = promotion.OrderLevel;

            Start = promotion.Start;
            Stop = promotion.Stop;

            MaxNumberOfTicketsPerEvent = promotion.MaxNumberOfTicketsPerEvent;

            IsVoucher = promotion.IsVoucher;
            FolderId = promotion.FolderId;

            TicketTypesGroup = promotion.TicketTypes;
            UnlockTicketTypeGroup = promotion.UnlockTicketTypes;
            ModifiedDate = promotion.DateModified;
            UsageLimit = promotion.UsageLimit;
        }
    }
}

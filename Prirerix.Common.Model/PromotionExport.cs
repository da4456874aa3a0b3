/*
 * Flat export row for one promotion code, with no navigation properties, so every value is copied
 * in as plain data. It carries the promotion and code flags, the organizer and promotion ids, and
 * three separate sets of contact details for different people tied to the code.
 */
using System; 
using Prirerix.Common.Model.Base; 

namespace Prirerix.Common.Model 
{ 
      [Serializable] 
    public class PromotionExport : BaseEntity 
    { 
        public string Description { get; set; } 
        public string Code { get; set; } 
        /// <summary>
        /// Nullable here, unlike on PromotionCode, so a row can carry no value for these flags.
        /// </summary>
        public bool? IsUsed { get; set; } 
        public bool? IsUnlockTicketType { get; set; } 
        public bool IsVoucher { get; set; } 
        public string Company { get; set; } 
        public string Street { get; set; } 
        public string PostCode { get; set; } 
        public string City { get; set; } 
        public string FirstName { get; set; } 
        public string LastName { get; set; } 
        public string Email { get; set; } 
        /// <summary>
        /// Five extra code columns kept side by side as separate strings rather than as a list.
        /// </summary>
        public string Code1 { get; set; } 
        public string Code2 { get; set; } 
        public string Code3 { get; set; } 
        public string Code4 { get; set; } 
        public string Code5 { get; set; } 
        /// <summary>
        /// A second contact block with the same fields as the first, each prefixed with Booked.
        /// </summary>
        public string BookedCompany { get; set; } 
        public string BookedStreet { get; set; } 
        public string BookedPostCode { get; set; } 
        public string BookedCity { get; set; } 
        public string BookedFirstName { get; set; } 
        public string BookedLastName { get; set; } 
        public string BookedEmail { get; set; } 
        public string UniqueKey { get; set; } 
        public bool? IsCancelled { get; set; } 
        public int OrganizerId { get; set; } 
        public long PromotionId { get; set; } 
        public DateTime CreatedDate { get; set; } 
        /// <summary>
        /// A third contact block for the voucher buyer, which adds phone and mobile but has no
        /// company field.
        /// </summary>
        public string VoucherBuyerFirstName { get; set; }
        public string VoucherBuyerLastName { get; set; }
        public string VoucherBuyerEmail { get; set; }
        public string VoucherBuyerPhone { get; set; }
        public string VoucherBuyerMobile { get; set; }
        public string VoucherBuyerStreet { get; set; }
        public string VoucherBuyerPostCode { get; set; }
        public string VoucherBuyerCity { get; set; }

    } 
} 

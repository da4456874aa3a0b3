/*
 * Request body for creating an organizer profile, holding account ids, login data, public links
 * and images, payment and bank details and tracking ids. It has no logic. The data-annotation
 * attributes are its only rules and are checked when the model is validated. Every attribute
 * except Compare treats null as valid, so any nullable or string field may be left out.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Prirerix.Common.ApiModels.Address;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Utilities.ValidationAttributes;

namespace Prirerix.Common.ApiModels.Organizer
{
    public class CreateOrganizerProfileApiModel
    {
        #region Properties for Organizer

        /// <summary>
        /// AddressId and TenantId are plain ints, so an omitted value stays 0 and fails Range(1,
        /// int.MaxValue); only 1 and above pass.
        /// </summary>
        [Range(1, int.MaxValue)]
        public int AddressId { get; set; }

        [Range(1, int.MaxValue)]
        public int TenantId { get; set; }

        /// <summary>
        /// LoginUserId is nullable, so it may be null; a present value of 0 or less fails.
        /// </summary>
        [Range(1, int.MaxValue)]
        public int? LoginUserId { get; set; }

        [MaxLength(100)]
        public string Username { get; set; }

        [MaxLength(30)]
        public string NewPassword { get; set; }

        /// <summary>
        /// Compare fails unless this equals NewPassword; two nulls count as equal and pass.
        /// </summary>
        [Compare(nameof(NewPassword))]
        public string CopyNewPassword { get; set; }

        public DateTimeOffset? BirthDate { get; set; }

        [MaxLength(255)]
        public string LogoImageForHeader { get; set; }

        [MaxLength(255)]
        public string OrganizerDisplayName { get; set; }

        [MaxLength(255)]
        public string UrlWebsite { get; set; }

        [MaxLength(255)]
        public string UrlFacebook { get; set; }

        [MaxLength(255)]
        public string UrlTwitter { get; set; }

        [MaxLength(255)]
        public string UrlInstagram { get; set; }

        [MaxLength(255)]
        public string UrlXing { get; set; }

        [MaxLength(255)]
        public string UrlLinkedIn { get; set; }

        [MaxLength(255)]
        public string BannerImage { get; set; }                

        [MaxLength(255)]
        public string LogoImage { get; set; }

        public bool? IsNewsletterDoubleOptInProgress { get; set; }

        [MaxLength(50)]
        public string IBANCode { get; set; }

        [MaxLength(500)]
        public string PaymentName { get; set; }

        [MaxLength(200)]
        public string PaymentStreet { get; set; }

        [MaxLength(100)]
        public string PaymentCity { get; set; }

        [MaxLength(50)]
        public string PaymentPostCode { get; set; }

        /// <summary>
        /// EnumDataType rejects a number with no member in CountryEnum, and null passes;
        /// OrganizerType below follows the same rule with OrganizerTypeEnum.
        /// </summary>
        [EnumDataType(typeof(CountryEnum))]
        public int? PaymentCountryId { get; set; }

        [MaxLength(100)]
        public string PostOfficeBox { get; set; }

        [MaxLength(100)]
        public string Address2 { get; set; }

        [EnumDataType(typeof(OrganizerTypeEnum))]
        public int? OrganizerType { get; set; }

        [MaxLength(50)]
        public string BankIdentifierCode { get; set; }

        [MaxLength(50)]
        public string VATNumber { get; set; }

        [MaxLength(255)]
        public string GoogleAnalytics4Tracker { get; set; }

        [MaxLength(255)]
        public string FacebookPixelId { get; set; }

        #endregion
    }
}

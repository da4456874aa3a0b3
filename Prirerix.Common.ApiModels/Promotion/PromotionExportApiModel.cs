/*
 * Flat export row that joins a promotion code with its usage state and two sets of contact
 * details, one unprefixed and one prefixed Booked. It also holds the ticket UniqueKey, a
 * cancellation flag and the ids of the owning organizer and promotion. The parameterless
 * constructor supports deserialization, and the other copies every value one to one from a
 * PromotionExport, so the row shape mirrors that model.
 */
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.Promotion
{
    public class PromotionExportApiModel
    {
        public string Description { get; set; }

        public string Code { get; set; }

        /// <summary>
        /// Nullable flags pass through as given, so null stays distinct from false in the export.
        /// </summary>
        public bool? IsUsed { get; set; }

        public string Company { get; set; }

        public string Street { get; set; }

        public string PostCode { get; set; }

        public string City { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Email { get; set; }

        /// <summary>
        /// The five numbered code fields are copied as they come, with no interpretation.
        /// </summary>
        public string Code1 { get; set; }

        public string Code2 { get; set; }

        public string Code3 { get; set; }

        public string Code4 { get; set; }

        public string Code5 { get; set; }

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

        /// <summary>
        /// PromotionId is long while OrganizerId is int, matching the id widths used by the
        /// promotion models.
        /// </summary>
        public long PromotionId { get; set; }

        public PromotionExportApiModel() { }

        /// <summary>
        /// No null check: a null promotionExport throws NullReferenceException on the first read.
        /// No value is trimmed or reformatted.
        /// </summary>
        public PromotionExportApiModel(Common.Model.PromotionExport promotionExport)
        {
            Description = promotionExport.Description;
            Code = promotionExport.Code;
            IsUsed = promotionExport.IsUsed;
            Company = promotionExport.Company;
            Street = promotionExport.Street;
            PostCode = promotionExport.PostCode;
            City = promotionExport.City;
            FirstName = promotionExport.FirstName;
            LastName = promotionExport.LastName;
            Email = promotionExport.Email;
            Code1 = promotionExport.Code1;
            Code2 = promotionExport.Code2;
            Code3 = promotionExport.Code3;
            Code4 = promotionExport.Code4;
            Code5 = promotionExport.Code5;
            BookedCompany = promotionExport.BookedCompany;
            BookedStreet = promotionExport.BookedStreet;
            BookedPostCode = promotionExport.BookedPostCode;
            BookedCity = promotionExport.BookedCity;
            BookedFirstName = promotionExport.BookedFirstName;
            BookedLastName = promotionExport.BookedLastName;
            BookedEmail = promotionExport.BookedEmail;
            UniqueKey = promotionExport.UniqueKey;
            IsCancelled = promotionExport.IsCancelled;
            OrganizerId = promotionExport.OrganizerId;
            PromotionId = promotionExport.PromotionId;
        }
    }
}

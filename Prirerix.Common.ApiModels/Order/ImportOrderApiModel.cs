/*
 * Input shape for importing an order together with its buyer contact data and a tree of tickets.
 * It extends the shared Base.OrderApiModel and adds the organizer id and buyer address fields. It
 * also makes delivery and payment method mandatory by overriding the base's nullable ids with
 * Required plus an enum-membership check.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Utilities.ValidationAttributes;

namespace Prirerix.Common.ApiModels.Order
{
    public class ImportOrderApiModel : Base.OrderApiModel
    {
        [Range(1, int.MaxValue)]
        public int OrganizerId { get; set; }

        /// <summary>
        /// Required fails on null, and EnumDataType rejects any number that is not a defined
        /// DeliveryMethodEnum member, so a defined member id must be sent.
        /// </summary>
        [Required]
        [EnumDataType(typeof(DeliveryMethodEnum))]
        public override int? DeliveryMethodId { get; set; }

        /// <summary>
        /// Same rule as DeliveryMethodId, checked against PaymentTypeEnum.
        /// </summary>
        [Required]
        [EnumDataType(typeof(PaymentTypeEnum))]
        public override int? PaymentMethodId { get; set; }

        public string Company { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Street { get; set; }

        public string PostalCode { get; set; }

        public string City { get; set; }

        /// <summary>
        /// The only contact field with a check: the custom PrirerixEmailAddress rule.
        /// </summary>
        [PrirerixEmailAddress]
        public string Email { get; set; }

        public int? CountryId { get; set; }

        public string Salutation { get; set; }

        public string Title { get; set; }

        public string Function { get; set; }

        public string Phone { get; set; }

        public string Mobile { get; set; }

        public string Code1 { get; set; }

        public string Code2 { get; set; }

        public string Code3 { get; set; }

        public string Code4 { get; set; }

        public string Code5 { get; set; }

        public string Code6 { get; set; }

        public string Code7 { get; set; }

        /// <summary>
        /// Each ticket may hold its own ChildrenTickets, so the imported tickets form a tree rather
        /// than a flat list.
        /// </summary>
        public IList<ImportTicketApiModel> Tickets { get; set; }
    }
}

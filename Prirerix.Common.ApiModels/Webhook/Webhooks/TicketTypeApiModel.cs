/*
 * Trimmed ticket type for webhook JSON. The base constructor copies the ticket type entity, and
 * the overrides hide the tax, ordering, display, mailing and buyer-field settings. The constructor
 * adds the type's info rows as this namespace's TicketTypeInfoApiModel. OrderTicketTypeApiModel
 * derives from this class, so everything hidden here is hidden in order payloads too.
 */
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Prirerix.Common.ApiModels.Webhook.Webhooks
{
    public class TicketTypeApiModel : Prirerix.Common.ApiModels.TicketType.TicketTypeApiModel
    {
        /// <summary>
        /// Each override only forwards to the base property, so values set through this type still
        /// land in the base state. JsonIgnore makes Newtonsoft skip these values both when writing
        /// and when reading JSON.
        /// </summary>
        [JsonIgnore]
        public override int VatTypeId { get => base.VatTypeId; set => base.VatTypeId = value; }
        [JsonIgnore]
        public override int? SortOrder { get => base.SortOrder; set => base.SortOrder = value; }
        [JsonIgnore]
        public override bool? HidePriceOnTicket { get => base.HidePriceOnTicket; set => base.HidePriceOnTicket = value; }
        [JsonIgnore]
        public override bool? GenerateNoTicket { get => base.GenerateNoTicket; set => base.GenerateNoTicket = value; }
        [JsonIgnore]
        public override bool? HideReceipt { get => base.HideReceipt; set => base.HideReceipt = value; }
        [JsonIgnore]
        public override bool? NoConfirmationEmail { get => base.NoConfirmationEmail; set => base.NoConfirmationEmail = value; }
        [JsonIgnore]
        public override bool? UseWorkflow { get => base.UseWorkflow; set => base.UseWorkflow = value; }
        [JsonIgnore]
        public override bool? CompanyRequired { get => base.CompanyRequired; set => base.CompanyRequired = value; }
        [JsonIgnore]
        public override bool? CompanyMandatory { get => base.CompanyMandatory; set => base.CompanyMandatory = value; }
        /// <summary>
        /// Every Required and Mandatory pair for name, address, email, phone and the other buyer
        /// fields is hidden. A receiver therefore cannot see from this payload which buyer data a
        /// ticket type asks for.
        /// </summary>
        [JsonIgnore]
        public override bool? FirstNameRequired { get => base.FirstNameRequired; set => base.FirstNameRequired = value; }
        [JsonIgnore]
        public override bool? FirstNameMandatory { get => base.FirstNameMandatory; set => base.FirstNameMandatory = value; }
        [JsonIgnore]
        public override bool? NameRequired { get => base.NameRequired; set => base.NameRequired = value; }
        [JsonIgnore]
        public override bool? NameMandatory { get => base.NameMandatory; set => base.NameMandatory = value; }
        [JsonIgnore]
        public override bool BirthDateRequired { get => base.BirthDateRequired; set => base.BirthDateRequired = value; }
        [JsonIgnore]
        public override bool BirthDateMandatory { get => base.BirthDateMandatory; set => base.BirthDateMandatory = value; }
        [JsonIgnore]
        public override bool AddressRequired { get => base.AddressRequired; set => base.AddressRequired = value; }
        [JsonIgnore]
        public override bool AddressMandatory { get => base.AddressMandatory; set => base.AddressMandatory = value; }
        [JsonIgnore]
        public override bool PostalCodeAndCityRequired { get => base.PostalCodeAndCityRequired; set => base.PostalCodeAndCityRequired = value; }
        [JsonIgnore]
        public override bool PostalCodeAndCityMandatory { get => base.PostalCodeAndCityMandatory; set => base.PostalCodeAndCityMandatory = value; }
        [JsonIgnore]
        public override bool? EmailRequired { get => base.EmailRequired; set => base.EmailRequired = value; }
        [JsonIgnore]
        public override bool? EmailMandatory { get => base.EmailMandatory; set => base.EmailMandatory = value; }
        [JsonIgnore]
        public override bool SalutationRequired { get => base.SalutationRequired; set => base.SalutationRequired = value; }
        [JsonIgnore]
        public override bool SalutationMandatory { get => base.SalutationMandatory; set => base.SalutationMandatory = value; }
        /// <summary>
        /// IsActive is hidden as well, so this payload gives no indication of whether the type is
        /// active.
        /// </summary>
        [JsonIgnore]
        public override bool IsActive { get => base.IsActive; set => base.IsActive = value; }
        [JsonIgnore]
        public override bool HideDateTime { get => base.HideDateTime; set => base.HideDateTime = value; }
        [JsonIgnore]
        public override bool IsOverheadCalculateActive { get => base.IsOverheadCalculateActive; set => base.IsOverheadCalculateActive = value; }
        [JsonIgnore]
        public override string ColorCode { get => base.ColorCode; set => base.ColorCode = value; }
        [JsonIgnore]
        public override bool? ShowImageOnTop { get => base.ShowImageOnTop; set => base.ShowImageOnTop = value; }
        [JsonIgnore]
        public override bool BlockAutoMailer { get => base.BlockAutoMailer; set => base.BlockAutoMailer = value; }
        [JsonIgnore]
        public override bool? DontShowInsurance { get => base.DontShowInsurance; set => base.DontShowInsurance = value; }
        [JsonIgnore]
        public override DateTime? ModifiedDate { get => base.ModifiedDate; set => base.ModifiedDate = value; }
        [JsonIgnore]
        public override DateTime? DateCreated { get => base.DateCreated; set => base.DateCreated = value; }
        [JsonIgnore]
        public override bool? HidePassbook { get => base.HidePassbook; set => base.HidePassbook = value; }
        [JsonIgnore]
        public override bool SendSMSOrder { get => base.SendSMSOrder; set => base.SendSMSOrder = value; }
        [JsonIgnore]
        public override bool PhoneRequired { get => base.PhoneRequired; set => base.PhoneRequired = value; }
        [JsonIgnore]
        public override bool PhoneMandatory { get => base.PhoneMandatory; set => base.PhoneMandatory = value; }
        
        /// <summary>
        /// Filled only by the two-argument constructor; a default-constructed instance leaves it
        /// null.
        /// </summary>
        public IList<TicketTypeInfoApiModel> TicketTypeInfos { get; set; }

        public TicketTypeApiModel() { }
        /// <summary>
        /// ticketTypeInfos must not be null, because Select throws on a null source. OrderApiModel
        /// takes it from its dictionary keyed by the ticket type id.
        /// </summary>
        public TicketTypeApiModel(Model.TicketType ticketType, IList<Model.TicketTypeInfo> ticketTypeInfos) : base(ticketType)
        {
            // Example: a type with two info rows yields two models in the same order, each copying
            // its row's Id.
            TicketTypeInfos = ticketTypeInfos.Select(tti => new TicketTypeInfoApiModel(tti)).ToList();
        }
    }
}

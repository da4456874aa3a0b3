/*
 * Serializable entity that stores one ticket type's settings as scalar columns, plus virtual
 * navigation properties to related entities and lists. Many scalars are nullable, so an unset
 * value stays distinct from false or zero. Some lists start as empty List instances, while others
 * stay null until assigned, so callers must check those before iterating. Clone returns a shallow
 * copy, which lets a caller build a variant of a type without changing the original's scalar
 * fields.
 */
using Prirerix.Common.Model.Base;
using Prirerix.Common.Model.Interfaces;
using System.Collections.Generic;
using System;

namespace Prirerix.Common.Model
{
    [Serializable]
    public class TicketType : BaseEntity, ITicketType
    {
        public int Id { get; set; }
        public int EventId { get; set; }
        public string Currency { get; set; }
        public int? TicketsTotal { get; set; }
        public decimal? Price { get; set; }
        public int? MaxNumberOfTicketsPerOrder { get; set; }
        public DateTime? PresaleStart { get; set; }
        public DateTime? PresaleEnd { get; set; }
        public DateTime? End { get; set; }
        public DateTime? Start { get; set; }
        public bool IsActive { get; set; }
        public bool? IsSoldOut { get; set; }
        /// <summary>
        /// Foreign key for the BookWithTicketType navigation below, which points at another row of
        /// this same TicketType class, so one type can reference a second type.
        /// </summary>
        public int? BookWithTicketTypeId { get; set; }
        public int? MaxMemberTickets { get; set; }
        public bool IsOverheadCalculateActive { get; set; }
        public int VatTypeId { get; set; }
        public decimal VatPercentage { get; set; }
        public string ColorCode { get; set; }
        public int? SortOrder { get; set; }
        public int? NumberOfTicketsToBasket { get; set; }
        public bool? GenerateNoTicket { get; set; }
        public bool? UseWorkflow { get; set; }
        public bool? ShowImageOnTop { get; set; }
        public bool? NoConfirmationEmail { get; set; }
        public bool BlockAutoMailer { get; set; }
        public bool? DontShowInsurance { get; set; }
        public bool HideDateTime { get; set; }
        public long? PromotionIdToPrint { get; set; }
        public string ExternalTicketCode { get; set; }
        public bool? SendSMSOnTicketScan { get; set; }
        public string SMSPhoneNumber { get; set; }
        public bool? CompanyRequired { get; set; }
        public bool? CompanyMandatory { get; set; }
        public bool? FirstNameRequired { get; set; }
        public bool? FirstNameMandatory { get; set; }
        public bool? NameRequired { get; set; }
        public bool? NameMandatory { get; set; }
        public bool? EmailRequired { get; set; }
        public bool? EmailMandatory { get; set; }
        /// <summary>
        /// Unlike the nullable Company, FirstName, Name and Email flags above, these Required and
        /// Mandatory pairs are plain bools and default to false.
        /// </summary>
        public bool PhoneRequired { get; set; }
        public bool PhoneMandatory { get; set; }
        public bool AddressRequired { get; set; }
        public bool AddressMandatory { get; set; }
        public bool ZipCodeRequired { get; set; }
        public bool ZipCodeMandatory { get; set; }
        public bool CityRequired { get; set; }
        public bool CityMandatory { get; set; }
        public bool BirthDateRequired { get; set; }
        public bool BirthDateMandatory { get; set; }
        public bool SalutationRequired { get; set; }
        public bool SalutationMandatory { get; set; }
        public decimal? VatInGivenAmount { get; set; }
        public DateTime? PaymentTypeInvoiceEnd { get; set; }
        public DateTime? PaymentTypeSofortEnd { get; set; }
        public DateTime? CallcenterEnd { get; set; }
        public string SenderEmail { get; set; }
        public string ReplyTo { get; set; }
        public string EmailTemplate { get; set; }
        /// <summary>
        /// Held as a single string; nothing in this class defines its format or parses it.
        /// </summary>
        public string FestivalEventIds { get; set; }
        public string TicketTemplate { get; set; }
        public bool? HidePriceOnTicket { get; set; }
        public bool? HideReceipt { get; set; }
        public bool? TicketByEmail { get; set; }
        public bool SendSMSOrder { get; set; }
        public double? FkmRelevance { get; set; }
        public DateTime? OpenDoor { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? DateCreated { get; set; }
        public bool? HidePassbook { get; set; }
        public bool IsTakingDatesAndTimesFromEvent { get; set; }
        public bool ManualCheck { get; set; }
        public int ValidationType { get; set; }
        public string AdditionalFields { get; set; }
        public bool AllowExitScans { get; set; }
        public int? TicketTemplateId { get; set; }
        public int? EmailTemplateId { get; set; }
        public bool SendICS { get; set; }
        public bool NoClimatePartner { get; set; }
        public bool BuyerCanCancelTickets { get; set; }

        /// <summary>
        /// Starts as an empty list, so a new instance can be appended to at once. ZoneEvents,
        /// TicketTypeGroupTicketTypes, TimeSlotDefinitionTicketTypes, EventsTicketTypesValidation
        /// and TicketTypePriceOverrides have no initializer and are null on a freshly constructed
        /// object.
        /// </summary>
        public virtual IList<TicketTypeInfo> TicketTypeInfos { get; set; } = new List<TicketTypeInfo>();
        public virtual Event Event { get; set; }
        public virtual TicketType BookWithTicketType { get; set; }
        public virtual IList<ZoneEvent> ZoneEvents { get; set; }
        public virtual IList<Ticket> Tickets { get; set; } = new List<Ticket>();
        public virtual IList<TicketTypeGroupTicketType> TicketTypeGroupTicketTypes { get; set; }
        public virtual IList<TimeSlotDefinitionTicketType> TimeSlotDefinitionTicketTypes { get; set; }
        public virtual IList<TicketTypeByPointOfSale> TicketTypeByPointOfSales { get; set; } = new List<TicketTypeByPointOfSale>();
        public virtual TicketTemplate TicketTypeTemplate { get; set; }
        public virtual EmailTemplate TicketTypeEmailTemplate { get; set; }
        public virtual IList<EventLayout> EventLayouts { get; set; } = new List<EventLayout>();
        public virtual IList<EventTicketTypeValidation> EventsTicketTypesValidation { get; set; }
        public virtual IList<TicketTypePriceOverride> TicketTypePriceOverrides { get; set; }

        /// <summary>
        /// MemberwiseClone makes a shallow copy: scalar values are copied, but every list and
        /// navigation property in the copy refers to the same object as in the original. Adding to
        /// copy.Tickets therefore also adds to this instance's Tickets. Assign new lists or
        /// references on the copy before changing them independently.
        /// </summary>
        public TicketType Clone()
        {
            return (TicketType) this.MemberwiseClone();
        }
    }
}

/*
 * Plain data classes describe organizers, their ledger accounts and transactions, per-event
 * settlement calculations, apps and form fields, point-of-sale outlets with their billing and
 * charge tables, and payments. Most classes pair a foreign-key integer with a virtual navigation
 * property, so one link appears both as an id and as an object. Setting one of these does not
 * update the other. The classes hold no logic: nothing validates values, keeps ids and objects in
 * step, or fills collections, apart from three collections that start out initialized. Most
 * classes derive from BaseEntity and are marked Serializable, which lets the runtime serializer
 * write out their auto-property backing fields.
 */
using System;
using System.Collections.Generic;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model
{
    /// <summary>
    /// Central organizer record: credentials, branding, public profile, payout bank data, billing
    /// and mail options, tracking ids, and collections of everything linked to it. Many flags are
    /// bool?, so a row can hold true, false or null, and each reader must decide how null is
    /// treated; IsActive, for example, is nullable while IsGuest is not.
    /// </summary>
    [Serializable]
    public class Organizer : BaseEntity
    {
        public int Id { get; set; }
        /// <summary>
        /// AddressId and the Address navigation property describe the same link; assigning one
        /// leaves the other unchanged on a plain object, so code that changes the address must keep
        /// both consistent.
        /// </summary>
        public int? AddressId { get; set; }
        public string Username { get; set; }
        /// <summary>
        /// PasswordHash and PrirerixPasswordHash are two independent opaque strings; this class
        /// neither produces nor checks them, so either can be replaced without touching the other.
        /// </summary>
        public string PasswordHash { get; set; }
        public string PrirerixPasswordHash { get; set; }
        public DateTime? BirthDate { get; set; }
        /// <summary>
        /// Currency is free text with no check against a code list, and the Currency fields on
        /// OrganizerAccount, PaymentRun and other classes are not tied to this one.
        /// </summary>
        public string Currency { get; set; }
        public bool? IsActive { get; set; }
        public bool IsGuest { get; set; }
        public bool NoVatOnCommission { get; set; }
        /// <summary>
        /// StaffSale and StaffSupport are bare nullable ints with no navigation property, so their
        /// targets are not expressed in this model.
        /// </summary>
        public int? StaffSale { get; set; }
        public int? StaffSupport { get; set; }
        /// <summary>
        /// TenantId is non-nullable, so a new Organizer holds 0 until it is assigned.
        /// </summary>
        public int TenantId { get; set; }
        /// <summary>
        /// A DateCreated that is never set stays at DateTime.MinValue rather than null.
        /// </summary>
        public DateTime DateCreated { get; set; }

        /// <summary>
        /// The header logo and the Color* strings form a branding set, stored as raw text with no
        /// format check in this class.
        /// </summary>
        public string LogoImageForHeader { get; set; }
        public string ColorPageText { get; set; }
        public string ColorPageTextSecondary { get; set; }
        public string ColorPageBackground { get; set; }
        public string ColorHighlightText { get; set; }
        public string ColorHighlightBackground { get; set; }
        public string ColorButtonText { get; set; }
        public string ColorButtonBackground { get; set; }
        public string ColorInputText { get; set; }
        public string ColorInputBackground { get; set; }

        public bool? IsEventOrganizer { get; set; }
        public string OrganizerDisplayName { get; set; }
        public string UrlWebsite { get; set; }
        public string UrlFacebook { get; set; }
        public string UrlTwitter { get; set; }
        public string UrlInstagram { get; set; }
        public string UrlXing { get; set; }
        public string UrlLinkedIn { get; set; }
        public string BannerImage { get; set; }
        public string LogoImage { get; set; }
        public string RandomCode { get; set; }
        public string IbanCode { get; set; }
        public string PaymentName { get; set; }
        public string PaymentStreet { get; set; }
        public string PaymentCity { get; set; }
        public string PaymentPostCode { get; set; }
        /// <summary>
        /// PaymentCountryId is a bare id with no navigation property, unlike AddressId above.
        /// </summary>
        public int? PaymentCountryId { get; set; }
        public bool IsNewsletterDoubleOptInProgress { get; set; }
        public bool? LifeCycleMailActive { get; set; }
        public bool? SuppressEmailReminder { get; set; }
        /// <summary>
        /// Only the expiry is stored here; no token value lives on this class, and null means no
        /// expiry is recorded.
        /// </summary>
        public DateTime? PasswordResetTokenExpiresAt { get; set; }
        public int? OrganizerType { get; set; }
        /// <summary>
        /// InvoiceCost and InvoiceCostVAT are separate nullable decimals; nothing here derives one
        /// from the other.
        /// </summary>
        public decimal? InvoiceCost { get; set; }
        public decimal? InvoiceCostVAT { get; set; }
        public bool? ModifyBuyerAddress { get; set; }
        public bool? PreventChanges { get; set; }
        public bool? NoCockpitMutation { get; set; }
        public bool SummarizePaymentsIfPossible { get; set; }
        public string Remarks { get; set; }
        public string VATNumber { get; set; }
        public bool? DontShowInsurance { get; set; }
        public bool? DontSendTicketBuyerData { get; set; }
        public int? HubSpotPortalId { get; set; }
        public string ExperienceBankSupplierId { get; set; }
        public bool CanCancelUnpaidOrdersAndTickets { get; set; }
        /// <summary>
        /// PaymentReminderStartType and InvoiceSendOption are plain ints, not enums, so their
        /// allowed values are not declared in this model and a new instance holds 0.
        /// </summary>
        public int PaymentReminderStartType { get; set; }
        public int InvoiceSendOption { get; set; }
        public bool NoClimatePartner { get; set; }

        /// <summary>
        /// Tracking ids and the pixel access token are plain string properties, so they are
        /// included in any serialized copy of an Organizer.
        /// </summary>
        public string GoogleAnalytics4Tracker { get; set; }
        public string FacebookPixelId { get; set; }
        public string FacebookPixelAccessToken { get; set; }

        // Navigation properties
        public virtual IList<OrganizerInfo> OrganizerInfos { get; set; }
        /// <summary>
        /// Navigation collections are virtual so a generated subclass can override them, and they
        /// stay null on a new instance until something assigns them.
        /// </summary>
        public virtual IList<OrganizerByPointOfSale> OrganizerByPointOfSales { get; set; }
        public virtual IList<Event> Events { get; set; }
        public virtual Address Address { get; set; }
        public virtual IList<EventGroup> EventGroups { get; set; }
        public virtual IList<Order> Orders { get; set; }
        /// <summary>
        /// Orders and OrdersOfUser both hold Order items but are two distinct relationships, so one
        /// organizer can reach different orders through each.
        /// </summary>
        public virtual IList<Order> OrdersOfUser { get; set; }
        public virtual IList<AffiliateShop> AffiliateShops { get; set; }
        public virtual IList<LoginUserRight> LoginUserRights { get; set; }
        public virtual IList<Webhook> Webhooks { get; set; }
        /// <summary>
        /// The property is named Seatmaps but holds ZoneMap objects.
        /// </summary>
        public virtual IList<ZoneMap> Seatmaps { get; set; }
        public virtual IList<OrganizerApp> OrganizerApps { get; set; }
    }

    /// <summary>
    /// Ledger header tying one organizer and a currency to a list of transactions; nothing here
    /// prevents several accounts for the same organizer or currency.
    /// </summary>
    [Serializable]
    public class OrganizerAccount : BaseEntity
    {
        public int Id { get; set; }
        public int OrganizerId { get; set; }
        public string Currency { get; set; }
        public virtual Organizer Organizer { get; set; }
        public virtual IList<OrganizerAccountTransaction> OrganizerAccountTransactions { get; set; }
    }

    /// <summary>
    /// One ledger entry. Amount is a required decimal while most other figures are nullable.
    /// OrganizerAccountId is nullable, so an entry can exist without an account, and
    /// OrganizerAccount then stays null.
    /// </summary>
    [Serializable]
    public class OrganizerAccountTransaction : BaseEntity
    {
        public int Id { get; set; }
        public DateTime? TransactionDate { get; set; }
        public DateTime? CreatedDate { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public string Remark { get; set; }
        public decimal Amount { get; set; }
        public string Document { get; set; }
        /// <summary>
        /// Factor is double?, binary floating point, so combining it with the decimal Amount needs
        /// an explicit conversion, and a value such as 0.1 has no exact double form.
        /// </summary>
        public double? Factor { get; set; }
        public int? EventId { get; set; }
        public int TransactionType { get; set; }
        public bool IsFrozen { get; set; }
        /// <summary>
        /// CurrentBalance and IsCurrentBalanceDirty are stored values only; nothing in this class
        /// recomputes the balance or clears the flag.
        /// </summary>
        public bool? IsCurrentBalanceDirty { get; set; }
        public bool IsMarkedInEventCalculation { get; set; }
        public int? OrganizerAccountId { get; set; }
        public decimal? Vat { get; set; }
        public decimal? VatPercentage { get; set; }
        public decimal? CurrentBalance { get; set; }
        public int? EventCalculationId { get; set; }
        /// <summary>
        /// Version is nullable here, while OrganizerEventCalculate.Version is not.
        /// </summary>
        public int? Version { get; set; }
        /// <summary>
        /// ParentTransactionId refers to another transaction by id only, with no navigation
        /// property, so following a chain of parents means loading each entry by id.
        /// </summary>
        public int? ParentTransactionId { get; set; }
        /// <summary>
        /// RevenueGroupId is a long, unlike the int ids around it.
        /// </summary>
        public long? RevenueGroupId { get; set; }
        public int? InvoiceNumber { get; set; }
        public decimal? InvoiceAmount { get; set; }
        public DateTime? InvoiceDate { get; set; }
        /// <summary>
        /// PaymentRunId pairs with PaymentRun below, and PaymentRun.OrganizerAccountTransactions is
        /// the reverse side of that link.
        /// </summary>
        public int? PaymentRunId { get; set; }

        // Navigation properties
        public virtual Event Event { get; set; }
        /// <summary>
        /// ModifiedBy sits among the navigation properties but is a plain int? column.
        /// </summary>
        public int? ModifiedBy { get; set; }
        public virtual OrganizerAccount OrganizerAccount { get; set; }
        public virtual PaymentRun PaymentRun { get; set; }
    }

    /// <summary>
    /// Links an organizer to an App with an int Status and a Configuration string whose format is
    /// not defined here. CreatedBy and CreatedDate are required, while the Modified pair is
    /// nullable and can stay empty on a row that was never changed.
    /// </summary>
    [Serializable]
    public class OrganizerApp : BaseEntity
    {
        public int Id { get; set; }
        public int AppId { get; set; }
        public int OrganizerId { get; set; }
        public int Status { get; set; }
        public string Configuration { get; set; }
        public int CreatedBy { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public DateTime CreatedDate { get; set; }

        // Navigation properties
        public virtual Organizer Organizer { get; set; }
        public virtual App App { get; set; }
    }

    /// <summary>
    /// OrganizerId is nullable, so a field can exist without an organizer, and there are no
    /// navigation properties, so App and Organizer must be loaded by id.
    /// </summary>
    [Serializable]
    public class OrganizerAppField : BaseEntity
    {
        public int Id { get; set; }
        public int? OrganizerId { get; set; }
        public int AppId { get; set; }
        public int EntryType { get; set; }
        public string AppFieldName { get; set; }
        public string AppFieldDisplayName { get; set; }
        public int FieldId { get; set; }
        public string FieldType { get; set; }
        public int CreatedBy { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public DateTime CreatedDate { get; set; }
    }

    /// <summary>
    /// Join entity for the many-to-many link between Organizer and PointOfSale, each side holding a
    /// collection of these rows; duplicate pairs are not prevented here.
    /// </summary>
    [Serializable]
    public class OrganizerByPointOfSale : BaseEntity
    {
        public int Id { get; set; }
        public int PointOfSaleId { get; set; }
        public int OrganizerId { get; set; }
        public virtual Organizer Organizer { get; set; }
        public virtual PointOfSale PointOfSale { get; set; }
    }

    /// <summary>
    /// Has no Id; OrganizerId is its only identifying property. Each Max* value is nullable, so 0
    /// and null are distinct states, and this class does not say what either means.
    /// </summary>
    [Serializable]
    public class OrganizerContingent : BaseEntity
    {
        public int OrganizerId { get; set; }
        public int? MaxNumEvents { get; set; }
        public int? MaxNumTicketTypes { get; set; }
        public int? MaxNumPromotions { get; set; }
        public int? MaxNumPromotionCodes { get; set; }
    }

    /// <summary>
    /// Settlement snapshot for one event, keeping amounts and ticket counts per sales channel, each
    /// with a _Paid or Paid counterpart. Unlike most classes it carries no Serializable attribute.
    /// Totals are stored, not derived from the channel figures, so whoever writes a row must fill
    /// them consistently.
    /// </summary>
    public class OrganizerEventCalculate : BaseEntity
    {
        public int Id { get; set; }
        public int EventId { get; set; }
        public decimal TotalSellAmount { get; set; }
        public decimal OrganizerShareAmount { get; set; }
        public decimal InternetShareAmount { get; set; }
        public decimal CallcenterShareAmount { get; set; }
        public decimal POSShareAmount { get; set; }
        public int TotalNoOfSale { get; set; }
        public int TotalNoOfZeroValuesTickets { get; set; }
        public int TotalNoOfInternetShare { get; set; }
        public int TotalNoOfCallCenterShare { get; set; }
        public int TotalNoOfPOSShare { get; set; }
        public decimal NotPaidTickets { get; set; }
        public DateTime Modified { get; set; }
        public decimal AlreadyPaid { get; set; }
        public decimal TotalSalePaid { get; set; }
        public decimal Organizer_PaidShare { get; set; }
        public decimal Internet_PaidShare { get; set; }
        public decimal Callcenter_PaidShare { get; set; }
        public decimal POS_PaidShare { get; set; }
        public int TotalNoOfSale_Paid { get; set; }
        public int TotalNoOfOrganizerShare_Paid { get; set; }
        public int TotalNoOfInternetShare_Paid { get; set; }
        public int TotalNoOfCallCenterShare_Paid { get; set; }
        public int TotalNoOfPOSShare_Paid { get; set; }
        public decimal OrganizerPOS_Share { get; set; }
        public int TotalNoOfOrganizerPOS_Share { get; set; }
        public decimal OrganizerPOS_PaidShare { get; set; }
        public int TotalNoOfOrganizerPOSShare_Paid { get; set; }
        /// <summary>
        /// CalculationCounter, Version and PreviousCalculationId are independent;
        /// PreviousCalculationId links to an earlier calculation by id only.
        /// </summary>
        public int CalculationCounter { get; set; }
        public bool? CalculateVATOnCommission { get; set; }
        public string PaymentAccount { get; set; }
        public int OrganizerShareNonzeroNumber { get; set; }
        public int OrganizerPOSShareNonzeroNumber { get; set; }
        public string Currency { get; set; }
        /// <summary>
        /// CalculationStatus is a plain int. The ConfirmedBy/Date, FreezedBy/Date and
        /// ClearedBy/Date pairs each record who acted and when, and nothing ties them to
        /// CalculationStatus or to each other.
        /// </summary>
        public int CalculationStatus { get; set; }
        public int NoOfReservationShare { get; set; }
        public int NoOfReservationNonZeroShare { get; set; }
        public bool? IsEventAlreadyPaid { get; set; }
        /// <summary>
        /// VatRateOnCommission is a non-nullable decimal while CalculateVATOnCommission is bool?,
        /// so the rate keeps a value even when the flag is false or null.
        /// </summary>
        public decimal VatRateOnCommission { get; set; }
        public decimal DevonOrderPOSShare { get; set; }
        public int NoOfDevonOrderPOSShare { get; set; }
        public decimal DevonOrderPOS_PaidShare { get; set; }
        public int NoOfDevonOrderPOS_PaidShare { get; set; }
        public int Version { get; set; }
        /// <summary>
        /// ConfirmedDate and ConfirmedBy are nullable, so an unconfirmed calculation leaves both
        /// null.
        /// </summary>
        public DateTime? ConfirmedDate { get; set; }
        public int? ConfirmedBy { get; set; }
        public string AdditionalInfo { get; set; }
        public int? FreezedBy { get; set; }
        public DateTime? FreezedDate { get; set; }
        public int? ClearedBy { get; set; }
        public DateTime? ClearedDate { get; set; }
        public decimal AlreadyBilled { get; set; }
        public decimal ShareExtAPIAmount { get; set; }
        public int ShareExtAPIZeroValueTickets { get; set; }
        public int ShareExtAPINonzeroValueTickets { get; set; }
        public decimal ShareExtAPIPaidAmount { get; set; }
        public int ShareExtAPIPaidTickets { get; set; }
        public decimal ShareExperienceBankAmount { get; set; }
        public int ShareExperienceBankZeroValueTickets { get; set; }
        public int ShareExperienceBankNonzeroValueTickets { get; set; }
        public decimal ShareExperienceBankPaidAmount { get; set; }
        public int ShareExperienceBankPaidTickets { get; set; }
        public DateTime? CreatedDate { get; set; }
        public decimal TotalVoucherAmount { get; set; }
        public int? PreviousCalculationId { get; set; }
        /// <summary>
        /// The cancellation figures and the ticket period bounds are nullable, so zero and unset
        /// stay distinguishable.
        /// </summary>
        public decimal? CancelledTicketsPrice { get; set; }
        public decimal? CancelledTicketsOverhead { get; set; }
        public decimal? CancelledTicketsOverheadVat { get; set; }
        public DateTime? TicketPeriodStart { get; set; }
        public DateTime? TicketPeriodEnd { get; set; }
        /// <summary>
        /// Per-channel VAT totals are nullable, unlike the required share amounts above.
        /// </summary>
        public decimal? TotalTicketsVAT { get; set; }
        public decimal? OrganizerTicketsVAT { get; set; }
        public decimal? OrganizerPOSTicketsVAT { get; set; }
        public decimal? ExternalAPITicketsVAT { get; set; }
        public decimal? ExperienceBankTicketsVAT { get; set; }

        // Navigation properties
        public virtual Event Event { get; set; }
        public virtual IList<EventCalculationLog> EventCalculationLogs { get; set; }
        /// <summary>
        /// Child rows: OrganizerEventCalculateDetail points back through OrganizerEventCalculateId.
        /// </summary>
        public virtual IList<OrganizerEventCalculateDetail> OrganizerEventCalculateDetails { get; set; }
        public virtual IList<OrganizerEventCalculateVatDetail> OrganizerEventCalculateVatDetails { get; set; }
    }

    /// <summary>
    /// One report row of a calculation, with no Serializable attribute. Its Id is a long while the
    /// parent key is an int. ReportListOrder carries display order, and nothing here enforces
    /// unique order values within one calculation.
    /// </summary>
    public class OrganizerEventCalculateDetail : BaseEntity
    {
        public long Id { get; set; }
        public int OrganizerEventCalculateId { get; set; }
        public int ReportListOrder { get; set; }
        public string VECSlab { get; set; }
        /// <summary>
        /// CalculationRate, Tickets, Amount, Total and Sum are all nullable and stored
        /// independently; no arithmetic here links them.
        /// </summary>
        public decimal? CalculationRate { get; set; }
        public int? Tickets { get; set; }
        public decimal? Amount { get; set; }
        public decimal? Total { get; set; }
        public decimal? Sum { get; set; }
        public int? CalculationChannel { get; set; }
        /// <summary>
        /// The overhead amount, its VAT and its ticket count are separate nullable values.
        /// </summary>
        public decimal? OverheadAmount { get; set; }
        public decimal? OverheadVATAmount { get; set; }
        public int? OverheadTicketCount { get; set; }
        /// <summary>
        /// AppliedMinimumFee is nullable, so a row without a minimum fee can leave it null rather
        /// than 0.
        /// </summary>
        public decimal? AppliedMinimumFee { get; set; }

        // Navigation property
        public virtual OrganizerEventCalculate OrganizerEventCalculate { get; set; }
    }

    /// <summary>
    /// Ties an organizer to a form tool field by FormToolFieldId, with per-language names kept in
    /// OrganizerFormToolFieldInfos.
    /// </summary>
    [Serializable]
    public class OrganizerFormToolField : BaseEntity
    {
        public int Id { get; set; }
        public int OrganizerId { get; set; }
        public int FormToolFieldId { get; set; }
        public int? CreatedBy { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? CreatedDate { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public virtual IList<OrganizerFormToolFieldInfo> OrganizerFormToolFieldInfos { get; set; }
    }

    /// <summary>
    /// Per-language name of an organizer form tool field, keyed by LanguageId; nothing here stops
    /// two rows with the same language for one field.
    /// </summary>
    [Serializable]
    public class OrganizerFormToolFieldInfo : BaseEntity, Interfaces.IGlobalizedEntity
    {
        public int Id { get; set; }
        public int OrganizerFormToolFieldId { get; set; }
        public int LanguageId { get; set; }
        public string FieldName { get; set; }
        public int? CreatedBy { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? CreatedDate { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public virtual OrganizerFormToolField OrganizerFormToolField { get; set; }
    }

    /// <summary>
    /// Per-language organizer description; several rows per organizer are possible, and uniqueness
    /// of LanguageId is not enforced here.
    /// </summary>
    [Serializable]
    public class OrganizerInfo : BaseEntity, Interfaces.IGlobalizedEntity
    {
        public int Id { get; set; }
        public int OrganizerId { get; set; }
        public int LanguageId { get; set; }
        public string OrganizerDescription { get; set; }
        public virtual Organizer Organizer { get; set; } // Navigation property back to Organizer
    }

    /// <summary>
    /// SMTP sender settings for an organizer, linked by OrganizerId only, with no navigation
    /// property back to Organizer; SmtpPassword is a plain string property.
    /// </summary>
    [Serializable]
    public class OrganizerSmtpSettings : BaseEntity
    {
        public int Id { get; set; }
        public int OrganizerId { get; set; }
        public string SmtpHost { get; set; }
        public string SmtpUser { get; set; }
        public string SmtpPassword { get; set; }
        public string SenderEmail { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModifiedDate { get; set; }
    }

    /// <summary>
    /// Payment record with nearly all fields nullable and no link property to an order or method
    /// object.
    /// </summary>
    [Serializable]
    public class Payment : BaseEntity
    {
        public int Id { get; set; }
        /// <summary>
        /// PaymentMethod here is an int? column, not the PaymentMethod class, and has no navigation
        /// property.
        /// </summary>
        public int? PaymentMethod { get; set; }
        public string ReferenceNumber { get; set; }
        public decimal? Amount { get; set; }
        public DateTime? IssueDate { get; set; }
        public DateTime? BookingDate { get; set; }
        public DateTime? ValueDate { get; set; }
        /// <summary>
        /// Mutation holds a DateTime?.
        /// </summary>
        public DateTime? Mutation { get; set; }
        public string Ip { get; set; }
        public string Comment { get; set; }
        public string Currency { get; set; }
        public int? TypeOfEntry { get; set; }
        public string Remark { get; set; }
        public string BankReferenceNumber { get; set; }
        public int? ImportType { get; set; }
        public DateTime? DateCreated { get; set; }
        public DateTime? DateModified { get; set; }
        public int? ModifiedBy { get; set; }
        /// <summary>
        /// PaybackStatus, PaybackIban and PaybackName are independent nullable values; nothing
        /// requires the IBAN when a status is set.
        /// </summary>
        public int? PaybackStatus { get; set; }
        public string PaybackIban { get; set; }
        public string PaybackName { get; set; }
        /// <summary>
        /// DonatedAmount is stored beside Amount; this class does not relate them.
        /// </summary>
        public decimal? DonatedAmount { get; set; }
    }

    /// <summary>
    /// Both collections start as new empty lists, so on a freshly built object they are empty
    /// rather than null and Add works at once; assignment or deserialization can still replace
    /// them.
    /// </summary>
    [Serializable]
    public class PaymentMethod : BaseEntity
    {
        public int Id { get; set; }
        public string Description { get; set; }
        public string Provider { get; set; }
        public bool ImmediatelyPaid { get; set; }
        public int PaymentOptionGroupId { get; set; }
        public virtual IList<EventPaymentMethod> EventPaymentMethods { get; set; } = new List<EventPaymentMethod>();
        public virtual IList<PointOfSalePaymentMethod> PointOfSalePaymentMethods { get; set; } = new List<PointOfSalePaymentMethod>();
        public bool IsActive { get; set; }
    }

    /// <summary>
    /// Groups ledger transactions into a run. TotalAmount is stored, not summed from
    /// OrganizerAccountTransactions, so it can differ from the children.
    /// </summary>
    [Serializable]
    public class PaymentRun : BaseEntity
    {
        public int Id { get; set; }
        public DateTime? DateTransaction { get; set; }
        public decimal? TotalAmount { get; set; }
        public int? DtaStatus { get; set; }
        public string MappingId { get; set; }
        public string Remarks { get; set; }
        public DateTime? DateCreated { get; set; }
        public DateTime? DateModified { get; set; }
        public int? ModifiedBy { get; set; }
        public string Currency { get; set; }
        /// <summary>
        /// Freezed is a plain bool defaulting to false.
        /// </summary>
        public bool Freezed { get; set; }
        public virtual IList<OrganizerAccountTransaction> OrganizerAccountTransactions { get; set; }
    }

    /// <summary>
    /// Has no Id property; OrderId with the Order navigation is its only key-like link. Timestamp
    /// is non-nullable and defaults to DateTime.MinValue.
    /// </summary>
    [Serializable]
    public class PaytecPayment : BaseEntity
    {
        public int OrderId { get; set; }
        public string TransactionReferenceNumber { get; set; }
        public string TerminalId { get; set; }
        public string Brand { get; set; }
        public decimal Amount { get; set; }
        public DateTime Timestamp { get; set; }
        public string SequenceNumber { get; set; }
        public virtual Order Order { get; set; }
    }

    /// <summary>
    /// Sale point with login, address, currency, charge group, insurance and buyer options.
    /// ParentId and ParentPointOfSale let sale points form a hierarchy, and the class places no
    /// limit on its depth.
    /// </summary>
    [Serializable]
    public class PointOfSale : BaseEntity, Interfaces.IPointOfSale
    {
        public int Id { get; set; }
        public string UserName { get; set; }
        public string PasswordHash { get; set; }
        public string PasswordHashPrirerixStaff { get; set; }
        public int? ParentId { get; set; }
        /// <summary>
        /// PosChargeGroupId is a bare id with no navigation property; PosChargeItem carries a field
        /// of the same name.
        /// </summary>
        public int? PosChargeGroupId { get; set; }
        public string Name { get; set; }
        public int? AddressId { get; set; }
        public string Coordinates { get; set; }
        public bool IsPublic { get; set; }
        /// <summary>
        /// IsInactive reads the other way round from Organizer.IsActive: true means inactive, and
        /// its default false leaves a new sale point active.
        /// </summary>
        public bool IsInactive { get; set; }
        public string Currency { get; set; }
        public int InsuranceChargeType { get; set; }
        public bool HideInsurance { get; set; }
        public bool AllowEnteringBuyer { get; set; }
        /// <summary>
        /// AllowEnteringBuyer and EnteringBuyerMandatory are independent flags; nothing here stops
        /// the second being true while the first is false.
        /// </summary>
        public bool EnteringBuyerMandatory { get; set; }
        public bool POSPaysOrganizer { get; set; }
        public string InvoiceAddress { get; set; }
        public long? DatatransMerchantId { get; set; }
        /// <summary>
        /// ServiceCommission and the two VAT percentages are nullable decimals, and the scale used
        /// for them is not defined here.
        /// </summary>
        public decimal? ServiceCommission { get; set; }
        public decimal? VATPercentage { get; set; }
        public decimal? PosChargeVATPercentage { get; set; }
        /// <summary>
        /// Opening hours are free text per day group, with no parsing in this class.
        /// </summary>
        public string OpeningHoursMondayToFriday { get; set; }
        public string OpeningHoursSaturday { get; set; }
        public string OpeningHoursSunday { get; set; }
        public bool? CanModifyPrice { get; set; }
        public string Url { get; set; }
        public bool Editable { get; set; }
        public virtual Address Address { get; set; }
        public virtual ICollection<OrganizerByPointOfSale> OrganizerByPointOfSales { get; set; }
        public virtual ICollection<EventByPointOfSale> EventByPointOfSales { get; set; }
        public virtual ICollection<TicketTypeByPointOfSale> TicketTypeByPointOfSales { get; set; }
        /// <summary>
        /// Only PointOfSalePaymentMethods starts as an empty Collection; the other collections stay
        /// null until assigned.
        /// </summary>
        public virtual ICollection<PointOfSalePaymentMethod> PointOfSalePaymentMethods { get; set; } = new System.Collections.ObjectModel.Collection<PointOfSalePaymentMethod>();
        public virtual PointOfSale ParentPointOfSale { get; set; }

        public virtual IList<Order> Orders { get; set; }
        public virtual IList<PointOfSaleBilling> PointOfSaleBillings { get; set; }
        public virtual IList<PromotionPointOfSale> PromotionPointOfSales { get; set; }
    }

    /// <summary>
    /// One invoice for a sale point over FromDate to ToDate. GroupId is non-nullable and pairs with
    /// Group, so a new billing holds 0 until assigned, while PosId is nullable.
    /// </summary>
    [Serializable]
    public class PointOfSaleBilling : BaseEntity
    {
        public int Id { get; set; }
        public int? InvoiceNr { get; set; }
        public int? PosId { get; set; }
        public string ReferenceNr { get; set; }
        public DateTime? Date { get; set; }
        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }
        public decimal? TotalGross { get; set; }
        public decimal? TotalNet { get; set; }
        public string InvoiceText { get; set; }
        /// <summary>
        /// MargeValue is a non-nullable decimal and Marge a nullable double, so they differ in both
        /// precision and null handling.
        /// </summary>
        public decimal MargeValue { get; set; }
        public double? Marge { get; set; }
        public decimal? VAT { get; set; }
        public DateTime? PrintedAt { get; set; }
        /// <summary>
        /// Canceled and CancelDate are stored independently; nothing sets one from the other.
        /// </summary>
        public bool? Canceled { get; set; }
        public DateTime? CancelDate { get; set; }
        public string Currency { get; set; }
        public int GroupId { get; set; }
        public virtual PointOfSaleBillingGroup Group { get; set; }
        /// <summary>
        /// InsuranceCollected and ComissionOnInsurance are nullable and kept apart from the totals
        /// above.
        /// </summary>
        public decimal? InsuranceCollected { get; set; }
        public decimal? ComissionOnInsurance { get; set; }
        public virtual PointOfSale PointOfSale { get; set; }
    }

    /// <summary>
    /// Groups billings with its own FromDate and ToDate, which are not checked against the dates of
    /// its billings.
    /// </summary>
    [Serializable]
    public class PointOfSaleBillingGroup : BaseEntity
    {
        public int Id { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }
        public virtual IList<PointOfSaleBilling> PointOfSaleBillings { get; set; }
    }

    /// <summary>
    /// Neither derives from BaseEntity nor carries the Serializable attribute, unlike the classes
    /// around it.
    /// </summary>
    public class PointOfSaleChargeGroup
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool? ShowPosChargeInTicketPrice { get; set; }
    }

    /// <summary>
    /// Join entity linking PointOfSale and PaymentMethod; both sides expose a collection of these
    /// rows.
    /// </summary>
    [Serializable]
    public class PointOfSalePaymentMethod : BaseEntity
    {
        public int Id { get; set; }
        public int PointOfSaleId { get; set; }
        public int PaymentMethodId { get; set; }
        public virtual PointOfSale PointOfSale { get; set; }
        public virtual PaymentMethod PaymentMethod { get; set; }
    }

    /// <summary>
    /// One row of a charge table for a charge group. FromPrice and ToPrice are stored with no check
    /// that the first is lower or that rows in a group do not overlap. Charge and ChargePercentage
    /// are both non-nullable and default to 0, and which of them applies is not decided in this
    /// class.
    /// </summary>
    [Serializable]
    public class PosChargeItem : BaseEntity, Interfaces.IPosChargeItem
    {
        public int Id { get; set; }
        public int PosChargeGroupId { get; set; }
        public int TypeOfCharge { get; set; }
        public decimal FromPrice { get; set; }
        public decimal ToPrice { get; set; }
        public decimal Charge { get; set; }
        public string Currency { get; set; }
        public decimal ChargePercentage { get; set; }
        /// <summary>
        /// NoPosVatToAdd is a plain flag defaulting to false.
        /// </summary>
        public bool NoPosVatToAdd { get; set; }
    }
}

/*
 * Transfer model for an event's settings, mapped from the event entity. Data annotations on each
 * property set the rules checked when the model is validated. The second constructor fills the
 * model from a loaded entity. It turns zero ids into null and several nullable flags into false,
 * which lets a freshly mapped model pass its own range checks. Property names match the entity
 * except for the two cancellation fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base.Interfaces;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Enumerations.ValidationAttributes;
using Prirerix.Common.Extensions;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.Base
{
    public class EventApiModel : BaseApiModel, IEventApiModel
    {
        #region Getters/Setters

        /// <summary>
        /// EnumDataType accepts only numbers defined in the language enumeration; any other value
        /// fails validation.
        /// </summary>
        [Required]
        [EnumDataType(typeof(LanguageEnum))]
        public virtual int DefaultLanguageId { get; set; }

        /// <summary>
        /// An int defaults to 0, so the Range lower bound of 1 is what rejects an organizer id that
        /// was never set.
        /// </summary>
        [Required]
        [Range(1, int.MaxValue)]
        public int OrganizerId { get; set; }

        [Required]
        [EnumDataType(typeof(EventStatusEnum))]
        public int Status { get; set; }

        [Required]
        [Range(1, int.MaxValue)]
        public virtual int MaxTickets { get; set; }

        /// <summary>
        /// Allowed values run from 1 to 99 tickets per order; for example, 0 or 100 fails
        /// validation.
        /// </summary>
        [Required]
        [Range(1, 99)]
        public virtual int MaxTicketsProOrder { get; set; }

        [Required]
        [Range(1, int.MaxValue)]
        public virtual int CountryId { get; set; }

        /// <summary>
        /// The three event times carry an offset, unlike the DateTime fields for creation,
        /// modification and pre-sale below.
        /// </summary>
        [Required]
        public DateTimeOffset OpenDoor { get; set; }

        [Required]
        public DateTimeOffset Start { get; set; }

        [Required]
        public DateTimeOffset End { get; set; }

        [Required]
        [Range(1, int.MaxValue)]
        public virtual int EventGenreValue { get; set; }
        public virtual string GoogleCoordinates { get; set; }
        /// <summary>
        /// Tracker ids are capped at 255 characters, and a null value passes MaxLength.
        /// </summary>
        [MaxLength(255)]
        public virtual string GoogleAnalyticsTracker { get; set; }
        [MaxLength(255)]
        public virtual string GoogleAnalytics4Tracker { get; set; }
        public virtual bool HideOnEventList { get; set; }
        public virtual bool? HideEventInfoOnSoldOut { get; set; }
        public virtual DateTime? DateCreated { get; set; }
        public virtual DateTime? DateModified { get; set; }
        /// <summary>
        /// A null value passes this range check but an explicit 0 fails it; the entity constructor
        /// maps a stored 0 to null, so a mapped model passes on this field.
        /// </summary>
        [Range(1, int.MaxValue)]
        public virtual int? ZoneMapId { get; set; }
        [Required]
        [EnumDataType(typeof(PostSaleCloseStatusEnum))]
        public virtual int PostSaleCloseStatus { get; set; }
        /// <summary>
        /// Unlike ZoneMapId, this range admits 0, though the entity constructor still turns a
        /// stored 0 into null.
        /// </summary>
        [Range(0, int.MaxValue)]
        public virtual int? MasterEventId { get; set; }
        public virtual string OrganizerGoogleAnalyticsDomain { get; set; }
        public virtual int? TenantId { get; set; }
        /// <summary>
        /// The field is nullable, yet Required makes null fail and Range rejects any value below 1.
        /// </summary>
        [Required]
        [Range(1, int.MaxValue)]
        public virtual int? LocationId { get; set; }
        public bool? NoVatOnCommission { get; set; }
        public double? ShippingFee { get; set; }
        public bool? SendNotificationByEmail { get; set; }

        /// <summary>
        /// The pattern accepts one address, or several separated by semicolons with optional spaces
        /// around each semicolon. Each address needs an @ and a final dot segment of at least two
        /// letters. RegularExpressionAttribute requires the match to cover the whole string, and
        /// null passes. For example, two addresses joined by " ; " match, but an address whose last
        /// segment is a single letter does not.
        /// </summary>
        [MaxLength(255)]
        [RegularExpression(@"[-\w+.%]+@[\w-.]+\.[A-Za-z]{2,}(?:\s*;\s*[-\w+.%]+@[\w-.]+\.[A-Za-z]{2,}){0,}$")]
        public string NotificationEmail { get; set; }

        /// <summary>
        /// This uses the same address-list pattern and 255-character cap as NotificationEmail.
        /// </summary>
        [MaxLength(255)]
        [RegularExpression(@"[-\w+.%]+@[\w-.]+\.[A-Za-z]{2,}(?:\s*;\s*[-\w+.%]+@[\w-.]+\.[A-Za-z]{2,}){0,}$")]
        public string PaymentNotificationEmail { get; set; }
        [MaxLength(50)]
        public string VATNumber { get; set; }
        public bool? SendWarning { get; set; }
        /// <summary>
        /// The value must be zero or more; the entity constructor replaces a null level with 0.
        /// </summary>
        [Range(0, int.MaxValue)]
        public virtual int? SalesWarningLevel { get; set; }
        public virtual DateTime? WarningSendDate { get; set; }
        public virtual int? SalesRegionId { get; set; }
        public string EmailTemplate { get; set; }
        public virtual bool? ShowLinkToGoogleMap { get; set; }
        /// <summary>
        /// A null value passes; otherwise values outside -90 to 90 fail, and Longitude below is
        /// limited to -180 to 180 in the same way.
        /// </summary>
        [Range(-90, 90)]
        public virtual double? Latitude { get; set; }
        [Range(-180, 180)]
        public virtual double? Longitude { get; set; }
        [MaxLength(255)]
        public virtual string FacebookPixelId { get; set; }
        public virtual bool? Stay22Active { get; set; }
        public virtual bool? IsBankInternalEvent { get; set; }
        /// <summary>
        /// The code may be at most 10 characters long.
        /// </summary>
        [MaxLength(10)]
        public string ExternalEventCode { get; set; }
        /// <summary>
        /// The value must not be negative; for example, -1 fails validation.
        /// </summary>
        [Range(0, int.MaxValue)]
        public int ForceEmptySeats { get; set; }
        /// <summary>
        /// Both pre-sale bounds are nullable but marked Required, so a missing value fails
        /// validation.
        /// </summary>
        [Required]
        public DateTime? PreSaleStart { get; set; }
        [Required]
        public DateTime? PreSaleEnd { get; set; }
        public string Remarks { get; set; }
        public string CancellationReason { get; set; }
        public DateTime? CancellationDate { get; set; }

        [MaxLength(30)]
        public string InternalProjectNumber { get; set; }
        public decimal? EventCalculationVatPercent { get; set; }
        public string ChannelCommissionCurrency { get; set; }
        public virtual bool? IsCompanyNameMandatory { get; set; }
        public virtual bool? IsPhoneMandatory { get; set; }
        public bool NoPostDelivery { get; set; }
        public bool IsGuidleActivated { get; set; }
        public bool ShowInScanapp { get; set; }
        public bool? AllowSaleWithoutSeatSelection { get; set; }
        /// <summary>
        /// This uses the same address-list pattern as NotificationEmail but has no length cap;
        /// OrderConfirmationCcEmail below is checked the same way.
        /// </summary>
        [RegularExpression(@"[-\w+.%]+@[\w-.]+\.[A-Za-z]{2,}(?:\s*;\s*[-\w+.%]+@[\w-.]+\.[A-Za-z]{2,}){0,}$")]
        public string SalesWarningEmail { get; set; }
        public bool? SendOrderConfirmationCc { get; set; }
        [RegularExpression(@"[-\w+.%]+@[\w-.]+\.[A-Za-z]{2,}(?:\s*;\s*[-\w+.%]+@[\w-.]+\.[A-Za-z]{2,}){0,}$")]
        public string OrderConfirmationCcEmail { get; set; }
        /// <summary>
        /// A null value passes; a set value must be defined in the date format enumeration, and
        /// TimeFormat below must be defined in its time format enumeration.
        /// </summary>
        [EnumDataType(typeof(DateFormatEnum))]
        public int? DateFormat { get; set; }
        [EnumDataType(typeof(TimeFormatEnum))]
        public int? TimeFormat { get; set; }

        #endregion // Getters/Setters
        #region Methods

        public EventApiModel()
        {
        }

        /// <summary>
        /// Copies an event entity field by field; theEvent must not be null because its members are
        /// read directly. SendWarning, HideEventInfoOnSoldOut, IsBankInternalEvent and
        /// AllowSaleWithoutSeatSelection become false when null, and SalesWarningLevel becomes 0.
        /// NoVatOnCommission and SendOrderConfirmationCc are copied without any default.
        /// </summary>
        public EventApiModel(Model.Event theEvent)
        {
            CountryId = theEvent.CountryId;
            DefaultLanguageId = theEvent.DefaultLanguageId;
            MaxTickets = theEvent.MaxTickets;
            MaxTicketsProOrder = theEvent.MaxTicketsProOrder;
            EventGenreValue = theEvent.EventGenreValue;
            Start = theEvent.Start;
            End = theEvent.End;
            OpenDoor = theEvent.OpenDoor;
            ShippingFee = theEvent.ShippingFee;
            VATNumber = theEvent.VATNumber;
            PostSaleCloseStatus = theEvent.PostSaleCloseStatus;
            SendNotificationByEmail = theEvent.SendNotificationByEmail ?? false;
            NotificationEmail = theEvent.NotificationEmail;
            PaymentNotificationEmail = theEvent.PaymentNotificationEmail;
            SendWarning = theEvent.SendWarning ?? false;
            SalesWarningLevel = theEvent.SalesWarningLevel ?? 0;
            ShowLinkToGoogleMap = theEvent.ShowLinkToGoogleMap ?? false;
            HideOnEventList = theEvent.HideOnEventList;
            HideEventInfoOnSoldOut = theEvent.HideEventInfoOnSoldOut ?? false;
            Status = theEvent.Status;
            GoogleAnalyticsTracker = theEvent.GoogleAnalyticsTracker;
            GoogleAnalytics4Tracker = theEvent.GoogleAnalytics4Tracker;
            FacebookPixelId = theEvent.FacebookPixelId;
            // A master event id of 0 becomes null and any other value is copied unchanged; for
            // example, 0 maps to null and 42 maps to 42.
            MasterEventId = (theEvent.MasterEventId == 0) ? null : theEvent.MasterEventId;
            Stay22Active = theEvent.Stay22Active;
            OrganizerId = theEvent.OrganizerId;
            DateCreated = theEvent.DateCreated;
            DateModified = theEvent.DateModified;
            // The same zero-to-null rule applies to the zone map, which keeps the mapped value
            // either null or within ZoneMapId's range of 1 and above.
            ZoneMapId = (theEvent.ZoneMapId == 0) ? null : theEvent.ZoneMapId;
            OrganizerGoogleAnalyticsDomain = theEvent.OrganizerGoogleAnalyticsDomain;
            TenantId = theEvent.TenantId;
            LocationId = theEvent.LocationId;
            NoVatOnCommission = theEvent.NoVatOnCommission;
            SalesRegionId = theEvent.SalesRegionId;
            IsBankInternalEvent = theEvent.IsBankInternalEvent ?? false;
            ForceEmptySeats = theEvent.ForceEmptySeats;
            PreSaleEnd = theEvent.PreSaleEnd;
            PreSaleStart = theEvent.PreSaleStart;
            Remarks = theEvent.Remarks;
            // The entity's CancelledDate and CancelledReason fill the differently named
            // cancellation properties.
            CancellationDate = theEvent.CancelledDate;
            CancellationReason = theEvent.CancelledReason;
            EventCalculationVatPercent = theEvent.EventCalculationVatPercent;
            ChannelCommissionCurrency = theEvent.ChannelCommissionCurrency;
            InternalProjectNumber = theEvent.InternalProjectNumber;
            NoPostDelivery = theEvent.NoPostDelivery;
            IsGuidleActivated = theEvent.IsGuidleActivated;
            ShowInScanapp = theEvent.ShowInScanapp;
            SalesWarningEmail = theEvent.SalesWarningEmail;
            OrderConfirmationCcEmail = theEvent.OrderConfirmationCcEmail;
            SendOrderConfirmationCc = theEvent.SendOrderConfirmationCc;
            AllowSaleWithoutSeatSelection = theEvent.AllowSaleWithoutSeatSelection ?? false;
            DateFormat = theEvent.DateFormat;
            TimeFormat = theEvent.TimeFormat;
        }

        #endregion // Methods

    }
}

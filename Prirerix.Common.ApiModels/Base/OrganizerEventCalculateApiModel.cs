/*
 * Mirrors one stored calculation record for an event. It holds total sales, share amounts and
 * ticket counts for the channels named in the properties, the portions already paid,
 * VAT-on-commission settings, confirm, freeze and clear stamps, and counters. Amounts, counts and
 * their paid counterparts sit side by side in parallel groups. The entity constructor copies every
 * value one to one and renames the entity's underscore-style members, such as Organizer_PaidShare,
 * to the names used here. Nothing is recalculated, so the numbers are exactly those stored on the
 * entity.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.Base
{
    public class OrganizerEventCalculateApiModel : BaseApiModel
    {
        /// <summary>
        /// Required never fails on a non-nullable int, so an EventId of 0 still passes validation.
        /// </summary>
        [Required]
        public int EventId { get; set; }
        /// <summary>
        /// The share amounts and the ticket counts after them come straight from the entity;
        /// nothing here checks that the shares add up to TotalSellAmount.
        /// </summary>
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
        /// <summary>
        /// The Paid members from here repeat the amount and count groups above. Most are copied
        /// from entity members spelled with an underscore, such as Internet_PaidShare or
        /// TotalNoOfSale_Paid, while AlreadyPaid and TotalSalePaid keep their names.
        /// </summary>
        public decimal AlreadyPaid { get; set; }
        public decimal TotalSalePaid { get; set; }
        public decimal OrganizerPaidShare { get; set; }
        public decimal InternetPaidShare { get; set; }
        public decimal CallCenterPaidShare { get; set; }
        public decimal POSPaidShare { get; set; }
        public int TotalNoOfSalePaid { get; set; }
        public int TotalNoOfOrganizerSharePaid { get; set; }
        public int TotalNoOfInternetSharePaid { get; set; }
        public int TotalNoOfCallCenterSharePaid { get; set; }
        public int TotalNoOfPOSSharePaid { get; set; }
        /// <summary>
        /// The organizer POS group follows the same pattern: OrganizerPOSShare comes from
        /// OrganizerPOS_Share, and TotalNoOfOrganizerPOSSharePaid comes from
        /// TotalNoOfOrganizerPOSShare_Paid.
        /// </summary>
        public decimal OrganizerPOSShare { get; set; }
        public int TotalNoOfOrganizerPOSShare { get; set; }
        public decimal OrganizerPOSPaidShare { get; set; }
        public int TotalNoOfOrganizerPOSSharePaid { get; set; }
        /// <summary>
        /// CalculationCounter, CalculationStatus and Version are plain ints copied as stored, and
        /// no status value is checked here.
        /// </summary>
        public int CalculationCounter { get; set; }
        /// <summary>
        /// This flag is nullable, so null stays distinct from false after copying;
        /// IsEventAlreadyPaid behaves the same way.
        /// </summary>
        public bool? CalculateVATOnCommission { get; set; }
        public string PaymentAccount { get; set; }
        public int OrganizerShareNonzeroNumber { get; set; }
        public int OrganizerPOSShareNonzeroNumber { get; set; }
        public string Currency { get; set; }
        public int CalculationStatus { get; set; }
        public int NoOfReservationShare { get; set; }
        public int NoOfReservationNonZeroShare { get; set; }
        public bool? IsEventAlreadyPaid { get; set; }
        /// <summary>
        /// The rate is copied as a decimal with no range check, so the model takes whatever rate
        /// the entity holds.
        /// </summary>
        public decimal VatRateOnCommission { get; set; }
        /// <summary>
        /// The DevonOrder group pairs an amount and a count with paid counterparts taken from
        /// DevonOrderPOS_PaidShare and NoOfDevonOrderPOS_PaidShare.
        /// </summary>
        public decimal DevonOrderPOSShare { get; set; }
        public int NoOfDevonOrderPOSShare { get; set; }
        public decimal DevonOrderPOSPaidShare { get; set; }
        public int NoOfDevonOrderPOSPaidShare { get; set; }
        public int Version { get; set; }
        /// <summary>
        /// The Confirmed, Freezed and Cleared stamps each pair a nullable user id with a nullable
        /// time, and nulls on the entity copy through as nulls.
        /// </summary>
        public DateTime? ConfirmedDate { get; set; }
        public int? ConfirmedBy { get; set; }
        public string AdditionalInfo { get; set; }
        public int? FreezedBy { get; set; }
        public DateTime? FreezedDate { get; set; }
        public int? ClearedBy { get; set; }
        public DateTime? ClearedDate { get; set; }
        public decimal AlreadyBilled { get; set; }
        /// <summary>
        /// The ShareExtAPI and ShareExperienceBank groups share one shape: an amount, zero-value
        /// and nonzero ticket counts, a paid amount and paid tickets, all copied without renaming.
        /// </summary>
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
        /// <summary>
        /// CreatedDate is nullable while Modified above is a plain DateTime, so a missing creation
        /// time survives the copy but Modified always carries a value.
        /// </summary>
        public DateTime? CreatedDate { get; set; }

        #region Constructors

        public OrganizerEventCalculateApiModel()
        {
        }

        /// <summary>
        /// A null entity throws on the first read. A new property must also be mapped here, or it
        /// stays at its default in every model built from an entity.
        /// </summary>
        public OrganizerEventCalculateApiModel(Model.OrganizerEventCalculate organizerEventCalculate)
        {
            EventId = organizerEventCalculate.EventId;
            TotalSellAmount = organizerEventCalculate.TotalSellAmount;
            OrganizerShareAmount = organizerEventCalculate.OrganizerShareAmount;
            InternetShareAmount = organizerEventCalculate.InternetShareAmount;
            CallcenterShareAmount = organizerEventCalculate.CallcenterShareAmount;
            POSShareAmount = organizerEventCalculate.POSShareAmount;
            TotalNoOfSale = organizerEventCalculate.TotalNoOfSale;
            TotalNoOfZeroValuesTickets = organizerEventCalculate.TotalNoOfZeroValuesTickets;
            TotalNoOfInternetShare = organizerEventCalculate.TotalNoOfInternetShare;
            TotalNoOfCallCenterShare = organizerEventCalculate.TotalNoOfCallCenterShare;
            TotalNoOfPOSShare = organizerEventCalculate.TotalNoOfPOSShare;
            NotPaidTickets = organizerEventCalculate.NotPaidTickets;
            Modified = organizerEventCalculate.Modified;
            AlreadyPaid = organizerEventCalculate.AlreadyPaid;
            TotalSalePaid = organizerEventCalculate.TotalSalePaid;
            OrganizerPaidShare = organizerEventCalculate.Organizer_PaidShare;
            InternetPaidShare = organizerEventCalculate.Internet_PaidShare;
            CallCenterPaidShare = organizerEventCalculate.Callcenter_PaidShare;
            POSPaidShare = organizerEventCalculate.POS_PaidShare;
            TotalNoOfSalePaid = organizerEventCalculate.TotalNoOfSale_Paid;
            TotalNoOfOrganizerSharePaid = organizerEventCalculate.TotalNoOfOrganizerShare_Paid;
            TotalNoOfInternetSharePaid = organizerEventCalculate.TotalNoOfInternetShare_Paid;
            TotalNoOfCallCenterSharePaid = organizerEventCalculate.TotalNoOfCallCenterShare_Paid;
            TotalNoOfPOSSharePaid = organizerEventCalculate.TotalNoOfPOSShare_Paid;
            OrganizerPOSShare = organizerEventCalculate.OrganizerPOS_Share;
            TotalNoOfOrganizerPOSShare = organizerEventCalculate.TotalNoOfOrganizerPOS_Share;
            OrganizerPOSPaidShare = organizerEventCalculate.OrganizerPOS_PaidShare;
            TotalNoOfOrganizerPOSSharePaid = organizerEventCalculate.TotalNoOfOrganizerPOSShare_Paid;
            CalculationCounter = organizerEventCalculate.CalculationCounter;
            CalculateVATOnCommission = organizerEventCalculate.CalculateVATOnCommission;
            PaymentAccount = organizerEventCalculate.PaymentAccount;
            OrganizerShareNonzeroNumber = organizerEventCalculate.OrganizerShareNonzeroNumber;
            OrganizerPOSShareNonzeroNumber = organizerEventCalculate.OrganizerPOSShareNonzeroNumber;
            Currency = organizerEventCalculate.Currency;
            CalculationStatus = organizerEventCalculate.CalculationStatus;
            NoOfReservationShare = organizerEventCalculate.NoOfReservationShare;
            NoOfReservationNonZeroShare = organizerEventCalculate.NoOfReservationNonZeroShare;
            IsEventAlreadyPaid = organizerEventCalculate.IsEventAlreadyPaid;
            VatRateOnCommission = organizerEventCalculate.VatRateOnCommission;
            DevonOrderPOSShare = organizerEventCalculate.DevonOrderPOSShare;
            NoOfDevonOrderPOSShare = organizerEventCalculate.NoOfDevonOrderPOSShare;
            DevonOrderPOSPaidShare = organizerEventCalculate.DevonOrderPOS_PaidShare;
            NoOfDevonOrderPOSPaidShare = organizerEventCalculate.NoOfDevonOrderPOS_PaidShare;
            Version = organizerEventCalculate.Version;
            ConfirmedDate = organizerEventCalculate.ConfirmedDate;
            ConfirmedBy = organizerEventCalculate.ConfirmedBy;
            AdditionalInfo = organizerEventCalculate.AdditionalInfo;
            FreezedBy = organizerEventCalculate.FreezedBy;
            FreezedDate = organizerEventCalculate.FreezedDate;
            ClearedBy = organizerEventCalculate.ClearedBy;
            ClearedDate = organizerEventCalculate.ClearedDate;
            AlreadyBilled = organizerEventCalculate.AlreadyBilled;
            ShareExtAPIAmount = organizerEventCalculate.ShareExtAPIAmount;
            ShareExtAPIZeroValueTickets = organizerEventCalculate.ShareExtAPIZeroValueTickets;
            ShareExtAPINonzeroValueTickets = organizerEventCalculate.ShareExtAPINonzeroValueTickets;
            ShareExtAPIPaidAmount = organizerEventCalculate.ShareExtAPIPaidAmount;
            ShareExtAPIPaidTickets = organizerEventCalculate.ShareExtAPIPaidTickets;
            ShareExperienceBankAmount = organizerEventCalculate.ShareExperienceBankAmount;
            ShareExperienceBankZeroValueTickets = organizerEventCalculate.ShareExperienceBankZeroValueTickets;
            ShareExperienceBankNonzeroValueTickets = organizerEventCalculate.ShareExperienceBankNonzeroValueTickets;
            ShareExperienceBankPaidAmount = organizerEventCalculate.ShareExperienceBankPaidAmount;
            ShareExperienceBankPaidTickets = organizerEventCalculate.ShareExperienceBankPaidTickets;
            CreatedDate = organizerEventCalculate.CreatedDate;
        }

        #endregion
    }
}

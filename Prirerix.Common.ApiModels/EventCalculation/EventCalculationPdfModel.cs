/*
 * Adapts one OrganizerEventCalculate for a PDF report. Most properties read and write straight
 * through to the wrapped object under report names, a few combine its counts into totals, and five
 * lists filter a shared detail collection by calculation channel. Derived properties have empty
 * setters, so assigning them does nothing. The filtered lists are built on first read from
 * OrganizerEventCalculateDetailsAll and then cached, so that collection must be assigned before
 * any of them is read. Two values are kept in this object rather than in the wrapped calculation.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prirerix.Common.ApiModels.EventCalculation
{
    using Prirerix.Common.Enumerations;
    using Prirerix.Common.Model;
    public class EventCalculationPdfModel
    {
        /// <summary>
        /// Backing object for nearly every property; it is never null-checked, so a null here makes
        /// the pass-through properties throw NullReferenceException.
        /// </summary>
        private OrganizerEventCalculate _oec;
        /// <summary>
        /// Held here rather than on the wrapped calculation, so IsEventForecast and VECSum survive
        /// replacing OrganizerEventCalculate.
        /// </summary>
        private bool _IsEventForecast;
        private decimal _VECSum;

        /// <summary>
        /// Caches for the channel-filtered lists; each stays null until its property is first read
        /// and is not cleared when the source collection or the wrapped calculation changes.
        /// </summary>
        private List<OrganizerEventCalculateDetail> _OrganizerEventCalculateOrgDetails;
        private List<OrganizerEventCalculateDetail> _OrganizerEventCalculateOrgPOSDetails;
        private List<OrganizerEventCalculateDetail> _OrganizerEventCalculateReservationDetails;
        private List<OrganizerEventCalculateDetail> _OrganizerEventCalculateFreeDetails;
        private List<OrganizerEventCalculateDetail> _OrganizerEventCalculateDetails;
        /// <summary>
        /// Source for all five filtered lists, set only through OrganizerEventCalculateDetailsAll.
        /// </summary>
        private List<OrganizerEventCalculateDetail> _OrganizerEventCalculateDetailsAll;

        /// <summary>
        /// Stores the reference without copying or checking it.
        /// </summary>
        public EventCalculationPdfModel(OrganizerEventCalculate oec)
        {
            _oec = oec;
        }

        public int Id { get => _oec.Id; set => _oec.Id = value; }

        /// <summary>
        /// Replacing the wrapped calculation redirects every pass-through and derived property, but
        /// lists already cached keep the details read earlier.
        /// </summary>
        public OrganizerEventCalculate OrganizerEventCalculate { get => _oec; set => _oec = value; }

        public int EventId { get => _oec.EventId; set => _oec.EventId = value; }
        public int TotalNoOfSale { get => _oec.TotalNoOfSale; set => _oec.TotalNoOfSale = value; }

        /// <summary>
        /// This property maps to the zero-value ticket count, not to a general organizer share.
        /// ShareOrganizerNumberTotal and SharePrirerixChannelTotalNumber both rely on that mapping.
        /// </summary>
        public int ShareOfEventOrganizers { get => _oec.TotalNoOfZeroValuesTickets; set => _oec.TotalNoOfZeroValuesTickets = value; }
        public int ShareOfEventOrganizerNonzeroNumber { get => _oec.OrganizerShareNonzeroNumber; set => _oec.OrganizerShareNonzeroNumber = value; }
        /// <summary>
        /// Organizer total is the zero-value count plus the nonzero count, e.g. 4 + 10 gives 14;
        /// assignments are discarded.
        /// </summary>
        public int ShareOrganizerNumberTotal
        {
            get
            {
                return ShareOfEventOrganizers + ShareOfEventOrganizerNonzeroNumber;
            }
            set { }
        }
        /// <summary>
        /// Internet and call center counts only pass through; none of the totals computed here use
        /// them.
        /// </summary>
        public int ShareOfInternetNumbers { get => _oec.TotalNoOfInternetShare; set => _oec.TotalNoOfInternetShare = value; }
        public int ShareOfCallCenters { get => _oec.TotalNoOfCallCenterShare; set => _oec.TotalNoOfCallCenterShare = value; }
        /// <summary>
        /// Formats Modified, not the current date, as day/month/year; the slash becomes the current
        /// culture's date separator, so a culture that uses dots prints dots.
        /// </summary>
        public string TodaysDate { get => Modified.ToString("dd/MM/yyyy"); set { } }
        public DateTime Modified { get => _oec.Modified; set => _oec.Modified = value; }

        public int TotalNoOfSale_Paid { get => _oec.TotalNoOfSale_Paid; set => _oec.TotalNoOfSale_Paid = value; }

        public int TotalNoOfOrganizerShare_Paid { get => _oec.TotalNoOfOrganizerShare_Paid; set => _oec.TotalNoOfOrganizerShare_Paid = value; }

        public int ShareOfInternetNumbers_Paid { get => _oec.TotalNoOfInternetShare_Paid; set => _oec.TotalNoOfInternetShare_Paid = value; }
        public int ShareOfCallCenters_Paid { get => _oec.TotalNoOfCallCenterShare_Paid; set => _oec.TotalNoOfCallCenterShare_Paid = value; }
        public int ShareOfPosNumbers_Paid { get => _oec.TotalNoOfPOSShare_Paid; set => _oec.TotalNoOfPOSShare_Paid = value; }
        /// <summary>
        /// The Devon POS counts pass through but feed none of the totals computed here.
        /// </summary>
        public int ShareOfDevonOrganizerPOSNumber { get => _oec.NoOfDevonOrderPOSShare; set => _oec.NoOfDevonOrderPOSShare = value; }
        public int ShareOfDevonOrganizerPOSNumber_Paid { get => _oec.NoOfDevonOrderPOS_PaidShare; set => _oec.NoOfDevonOrderPOS_PaidShare = value; }

        public int ShareOfOrganizerPOSNumber { get => _oec.TotalNoOfOrganizerPOS_Share; set => _oec.TotalNoOfOrganizerPOS_Share = value; }
        public int ShareOrganizerPOSNonzeroNumber { get => _oec.OrganizerPOSShareNonzeroNumber; set => _oec.OrganizerPOSShareNonzeroNumber = value; }
        /// <summary>
        /// POS total adds the zero and nonzero organizer POS counts, e.g. 3 + 5 gives 8.
        /// </summary>
        public int SharePOSNumberTotal
        {
            get
            {
                return ShareOfOrganizerPOSNumber + ShareOrganizerPOSNonzeroNumber;
            }
            set { }
        }

        public int TotalNoOfOrganizerPOSShare_Paid { get => _oec.TotalNoOfOrganizerPOSShare_Paid; set => _oec.TotalNoOfOrganizerPOSShare_Paid = value; }

        /// <summary>
        /// Read-only alias of Id.
        /// </summary>
        public int OrganizerEventCalculateId
        {
            get
            {
                return _oec.Id;
            }
            set { }
        }
        public string PaymentAccount { get => _oec.PaymentAccount; set => _oec.PaymentAccount = value; }

        /// <summary>
        /// The Prirerix channel count is all sales minus the organizer counts and the organizer POS
        /// counts, both zero and nonzero. Reservations are not subtracted. For example, 100 − 4 −
        /// 10 − 3 − 5 gives 78. The result goes negative if the parts exceed TotalNoOfSale.
        /// </summary>
        public int SharePrirerixChannelTotalNumber
        {
            get
            {
                return _oec.TotalNoOfSale - ShareOfEventOrganizers - ShareOfEventOrganizerNonzeroNumber - ShareOfOrganizerPOSNumber - ShareOrganizerPOSNonzeroNumber;
            }
            set { }
        }

        /// <summary>
        /// The paid channel count subtracts the paid organizer and paid organizer POS shares from
        /// paid sales, e.g. 80 − 6 − 4 gives 70; it can also go negative.
        /// </summary>
        public int SharePrirerixChannelTotalNumber_Paid
        {
            get
            {
                return _oec.TotalNoOfSale_Paid - _oec.TotalNoOfOrganizerShare_Paid - _oec.TotalNoOfOrganizerPOSShare_Paid;
            }
            set { }
        }
        /// <summary>
        /// Reservation total adds the zero and nonzero reservation counts, e.g. 2 + 1 gives 3.
        /// </summary>
        public int ShareReservationNumberTotal
        {
            get
            {
                return ShareReservationNumber + ShareReservationNonzeroNumber;
            }
            set { }
        }
        /// <summary>
        /// Walks Event, Organizer and Address on the wrapped calculation; a null anywhere on that
        /// path throws NullReferenceException, while a null name part becomes an empty string,
        /// leaving the separating space.
        /// </summary>
        public string OrganizerFullname
        {
            get
            {
                return _oec.Event.Organizer.Address.FirstName + " " + _oec.Event.Organizer.Address.LastName;
            }
            set { }
        }
        public string DisplayEventdate
        {
            get
            {
                // Short date of the event start in the current culture.
                return _oec.Event.Start.ToShortDateString();
            }
            set { }
        }
        public int CalculationCounter { get => _oec.CalculationCounter; set => _oec.CalculationCounter = value; }
        /// <summary>
        /// Reading .Value requires the stored nullable flag to be set, otherwise it throws
        /// InvalidOperationException; IsEventAlreadyPaid below follows the same rule.
        /// </summary>
        public bool CalculateVATOnCommission { get => _oec.CalculateVATOnCommission.Value; set => _oec.CalculateVATOnCommission = value; }
        public string Currency { get => _oec.Currency; set => _oec.Currency = value; }
        public bool IsEventForecast { get => _IsEventForecast; set => _IsEventForecast = value; }
        public decimal VECSum { get => _VECSum; set => _VECSum = value; }

        public int CalculationStatus { get => _oec.CalculationStatus; set => _oec.CalculationStatus = value; }
        public int ShareReservationNumber { get => _oec.NoOfReservationShare; set => _oec.NoOfReservationShare = value; }
        public int ShareReservationNonzeroNumber { get => _oec.NoOfReservationNonZeroShare; set => _oec.NoOfReservationNonZeroShare = value; }
        public bool IsEventAlreadyPaid { get => _oec.IsEventAlreadyPaid.Value; set => _oec.IsEventAlreadyPaid = value; }
        public decimal VatRateOnCommission { get => _oec.VatRateOnCommission; set => _oec.VatRateOnCommission = value; }
        public int Version { get => _oec.Version; set => _oec.Version = value; }
        /// <summary>
        /// Holds rows with tickets from both the zero-price and nonzero-price organizer channels,
        /// sorted by ReportListOrder.
        /// </summary>
        public List<OrganizerEventCalculateDetail> OrganizerEventCalculateOrgDetails
        {
            get
            {
                if (_OrganizerEventCalculateOrgDetails == null)
                {
                    // Where throws ArgumentNullException if OrganizerEventCalculateDetailsAll is
                    // unassigned; ToList copies references, so the rows are the same objects as in
                    // the source collection.
                    _OrganizerEventCalculateOrgDetails = _OrganizerEventCalculateDetailsAll
                        .Where(oecd => oecd.Tickets > 0 && (oecd.CalculationChannel == (int)EventCalculationChannelEnum.OrganizerPriceZero || oecd.CalculationChannel == (int)EventCalculationChannelEnum.OrganizerPriceNonZero))
                        .OrderBy(oecd => oecd.ReportListOrder)
                        .ToList();
                    if (_OrganizerEventCalculateOrgDetails.Count > 0)
                    {
                        // Renumbers only the first row, e.g. orders 3, 5, 7 become 1, 5, 7;
                        // because the row is shared, the change also shows in
                        // OrganizerEventCalculateDetailsAll.
                        _OrganizerEventCalculateOrgDetails[0].ReportListOrder = 1;
                    }
                }
                // Later reads return this cached list even if the source collection has changed
                // since.
                return _OrganizerEventCalculateOrgDetails;
            }
            set {}
        }
        /// <summary>
        /// Takes only rows with tickets from the zero-price organizer POS channel, built and cached
        /// the same way as the organizer list.
        /// </summary>
        public List<OrganizerEventCalculateDetail> OrganizerEventCalculateOrgPOSDetails
        {
            get
            {
                if (_OrganizerEventCalculateOrgPOSDetails == null)
                {
                    _OrganizerEventCalculateOrgPOSDetails = _OrganizerEventCalculateDetailsAll
                        .Where(oecd => oecd.Tickets > 0 && oecd.CalculationChannel == (int)EventCalculationChannelEnum.OrganizerPOSPriceZero)
                        .OrderBy(oecd => oecd.ReportListOrder)
                        .ToList();
                    if (_OrganizerEventCalculateOrgPOSDetails.Count > 0)
                    {
                        _OrganizerEventCalculateOrgPOSDetails[0].ReportListOrder = 1;
                    }
                }
                return _OrganizerEventCalculateOrgPOSDetails;
            }
            set { }
        }
        /// <summary>
        /// Keeps only zero-price reservation rows with tickets, then sorts, renumbers and caches
        /// them like the lists above.
        /// </summary>
        public List<OrganizerEventCalculateDetail> OrganizerEventCalculateReservationDetails
        {
            get
            {
                if (_OrganizerEventCalculateReservationDetails == null)
                {
                    _OrganizerEventCalculateReservationDetails = _OrganizerEventCalculateDetailsAll
                        .Where(oecd => oecd.Tickets > 0 && oecd.CalculationChannel == (int)EventCalculationChannelEnum.ReservationPriceZero)
                        .OrderBy(oecd => oecd.ReportListOrder)
                        .ToList();
                    if (_OrganizerEventCalculateReservationDetails.Count > 0)
                    {
                        _OrganizerEventCalculateReservationDetails[0].ReportListOrder = 1;
                    }
                }
                return _OrganizerEventCalculateReservationDetails;
            }
            set { }
        }
        /// <summary>
        /// Keeps rows with tickets from the KostenlosPriceZero channel only.
        /// </summary>
        public List<OrganizerEventCalculateDetail> OrganizerEventCalculateFreeDetails
        {
            get
            {
                if (_OrganizerEventCalculateFreeDetails == null)
                {
                    _OrganizerEventCalculateFreeDetails = _OrganizerEventCalculateDetailsAll
                        .Where(oecd => oecd.Tickets > 0 && oecd.CalculationChannel == (int)EventCalculationChannelEnum.KostenlosPriceZero)
                        .OrderBy(oecd => oecd.ReportListOrder)
                        .ToList();
                    if (_OrganizerEventCalculateFreeDetails.Count > 0)
                    {
                        _OrganizerEventCalculateFreeDetails[0].ReportListOrder = 1;
                    }
                }
                return _OrganizerEventCalculateFreeDetails;
            }
            set { }
        }

        /// <summary>
        /// Despite its general name, this list keeps only rows from the CreditCardPriceNonZero
        /// channel; rows with zero tickets are dropped, as in every other list.
        /// </summary>
        public List<OrganizerEventCalculateDetail> OrganizerEventCalculateDetails
        {
            get
            {
                if (_OrganizerEventCalculateDetails == null)
                {
                    _OrganizerEventCalculateDetails = _OrganizerEventCalculateDetailsAll
                        .Where(oecd => oecd.Tickets > 0 && oecd.CalculationChannel == (int)EventCalculationChannelEnum.CreditCardPriceNonZero)
                        .OrderBy(oecd => oecd.ReportListOrder)
                        .ToList();
                    if (_OrganizerEventCalculateDetails.Count > 0)
                    {
                        _OrganizerEventCalculateDetails[0].ReportListOrder = 1;
                    }
                }
                return _OrganizerEventCalculateDetails;
            }
            set { }
        }

        /// <summary>
        /// Assign this before reading any filtered list; replacing it afterwards does not rebuild
        /// lists already cached.
        /// </summary>
        public List<OrganizerEventCalculateDetail> OrganizerEventCalculateDetailsAll { get => _OrganizerEventCalculateDetailsAll; set => _OrganizerEventCalculateDetailsAll = value; }
    }

}

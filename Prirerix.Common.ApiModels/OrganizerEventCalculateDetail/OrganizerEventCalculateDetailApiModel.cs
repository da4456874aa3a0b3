/*
 * One line of an event calculation, keyed by a long Id and tied to its parent through
 * OrganizerEventCalculateId. The class inherits Base.OrganizerEventCalculateApiModel. Its model
 * constructor does not pass the detail to a base constructor and copies only the detail's own
 * fields, so every inherited property stays at its default.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.OrganizerEventCalculateDetail
{
    public class OrganizerEventCalculateDetailApiModel : Base.OrganizerEventCalculateApiModel
    {
        /// <summary>
        /// Range accepts 1 up to long.MaxValue, so an unset 0 fails validation.
        /// </summary>
        [Range(1, long.MaxValue)]
        public long Id { get; set; }
        public int OrganizerEventCalculateId { get; set; }
        public int ReportListOrder { get; set; }
        public string VECSlab { get; set; }
        public decimal? CalculationRate { get; set; }
        public int? Tickets { get; set; }
        public decimal? Amount { get; set; }
        public decimal? Total { get; set; }
        public decimal? Sum { get; set; }
        public int? CalculationChannel { get; set; }
        /// <summary>
        /// Overhead amount, overhead VAT and overhead ticket count are nullable, so an unset value
        /// stays null rather than 0.
        /// </summary>
        public decimal? OverheadAmount { get; set; }
        public decimal? OverheadVATAmount { get; set; }
        public int? OverheadTicketCount { get; set; }

        public OrganizerEventCalculateDetailApiModel()
        {
        }

        /// <summary>
        /// Copies the detail record's fields, including OverheadTicketCount, onto this model.
        /// </summary>
        public OrganizerEventCalculateDetailApiModel(Model.OrganizerEventCalculateDetail organizerEventCalculateDetail)
        {
            // Each value is assigned straight across with no conversion or rounding, and nullable
            // source values stay null.
            Id = organizerEventCalculateDetail.Id;
            OrganizerEventCalculateId = organizerEventCalculateDetail.OrganizerEventCalculateId;
            ReportListOrder = organizerEventCalculateDetail.ReportListOrder;
            VECSlab = organizerEventCalculateDetail.VECSlab;
            CalculationRate = organizerEventCalculateDetail.CalculationRate;
            Tickets = organizerEventCalculateDetail.Tickets;
            Amount = organizerEventCalculateDetail.Amount;
            Total = organizerEventCalculateDetail.Total;
            Sum = organizerEventCalculateDetail.Sum;
            CalculationChannel = organizerEventCalculateDetail.CalculationChannel;
            OverheadAmount = organizerEventCalculateDetail.OverheadAmount;
            OverheadVATAmount = organizerEventCalculateDetail.OverheadVATAmount;
            OverheadTicketCount = organizerEventCalculateDetail.OverheadTicketCount;
        }
    }
}

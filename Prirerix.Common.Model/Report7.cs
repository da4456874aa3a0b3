/*
 * Per-event summary row giving ticket counts, sold and cancelled, and currency totals split
 * between the platform and the organizer, with unpaid, sales and settlement figures and the ids of
 * tenant, sales region and latest event calculation.
 */
using System; 
using Prirerix.Common.Model.Base; 

namespace Prirerix.Common.Model 
{ 
    [Serializable] 
    public class Report7 
    { 
        public int EventId { get; set; }
        public string EventName { get; set; }
        public DateTime EventDate { get; set; }
        public int OrganizerId { get; set; }
        public string OrganizerName { get; set; }
        public string OrderCurrency { get; set; }
        public int NoOfTickets { get; set; }
        public int NoOfTicketsCanceled { get; set; }
        public decimal TotalPrirerixAmount { get; set; }
        public decimal TotalOrganizerAmount { get; set; }
        public decimal TotalUnpaidAmount { get; set; }
        public decimal TotalSales { get; set; }
        /// <summary>
        /// Settled, SettledCommission and NotSettled are stored values; nothing here ties them to
        /// TotalSales.
        /// </summary>
        public decimal Settled { get; set; }
        public decimal SettledCommission { get; set; }
        public decimal NotSettled { get; set; }
        public int TenantId { get; set; }
        public int SalesRegionId { get; set; }
        public int LatestEventCalcId { get; set; }
        public bool PeriodicEventcalculation { get; set; }

    } 
} 

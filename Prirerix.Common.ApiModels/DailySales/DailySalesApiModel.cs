/*
 * Holds sales totals for one day, organizer and currency, copied one-to-one from the domain
 * DailySales by the mapping constructor; nothing is computed or validated here.
 */
using System;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.DailySales
{
    public class DailySalesApiModel
    {
        public DateTime Day { get; set; }

        public int OrganizerId { get; set; }

        public string OrganizerName { get; set; }

        public string Currency { get; set; }

        public decimal TotalSold { get; set; }

        /// <summary>
        /// Paid and free ticket counts are kept separately; no combined ticket count is stored.
        /// </summary>
        public int TicketCountPaid { get; set; }

        public int TicketCountFree { get; set; }

        public decimal Commission { get; set; }

        public decimal SystemFee { get; set; }

        public DailySalesApiModel()
        {
        }

        /// <summary>
        /// Null input throws NullReferenceException; the decimal amounts are copied without
        /// rounding.
        /// </summary>
        public DailySalesApiModel(Model.DailySales dailySales)
        {
            Day = dailySales.Day;
            OrganizerId = dailySales.OrganizerId;
            OrganizerName = dailySales.OrganizerName;
            Currency = dailySales.Currency;
            TotalSold = dailySales.TotalSold;
            TicketCountPaid = dailySales.TicketCountPaid;
            TicketCountFree = dailySales.TicketCountFree;
            Commission = dailySales.Commission;
            SystemFee = dailySales.SystemFee;
        }
    }
}

/*
 * Holds per-event sales counters, with turnover kept as a string, and derives a conversion rate
 * from them for the linked Event.
 */
using System;
using Prirerix.Common.Model.Base;
namespace Prirerix.Common.Model
{
    [Serializable]
    public class EventStatusData : BaseEntity
    {
        public int EventId { get; set; }

        public int NumberOfVisitsToEventDetailPage { get; set; }

        public int NumberOfCompletedOrders { get; set; }

        public int NumberOfTicketsSold { get; set; }

        public string Turnover { get; set; }

        public decimal ConversionRate
        {
            get
            {
                // A zero or negative visit count yields 0 instead of dividing by zero.
                if (NumberOfVisitsToEventDetailPage <= 0)
                    return decimal.Zero;

                // Completed orders as a percentage of detail-page visits: 3 orders over 200 visits
                // gives 0.015 * 100 = 1.5, and decimal division keeps the fraction that integer
                // division would drop.
                return Decimal.Divide(NumberOfCompletedOrders, NumberOfVisitsToEventDetailPage) * 100;
            }
        }

        public virtual Event Event { get; set; }
    }
}

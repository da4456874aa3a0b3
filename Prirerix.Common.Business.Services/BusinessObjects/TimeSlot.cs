/*
 * Describes a time slot as settable properties that implement ITimeSlot. It holds begin and end
 * TimeSpan values, ticket type ids, available and sold ticket totals, and ticket types as pairs of
 * an int and an optional int.
 */
using System;
using System.Collections.Generic;
using Prirerix.Common.Business.Abstract.BusinessObjects;

namespace Prirerix.Common.Business.Services.BusinessObjects
{
    /// <summary>
    /// Nothing here checks that EndTime follows BeginTime or that sold tickets stay within the
    /// available total.
    /// </summary>
    public class TimeSlot : ITimeSlot
    {
        #region Public Properties

        /// <inheritdoc />
        public int TimeSlotId { get; set; }
    
        /// <inheritdoc />
        public System.TimeSpan BeginTime { get; set; }

        /// <inheritdoc />
        public System.TimeSpan EndTime { get; set; }

        /// <inheritdoc />
        public System.Collections.Generic.IList<int> TicketTypeIds { get; set; }

        /// <inheritdoc />
        public int TotalAvailableTickets { get; set; }

        /// <inheritdoc />
        public int TotalTicketsSold { get; set; }

        /// <inheritdoc />
        public IList<System.Tuple<int, int?>> TicketTypes { get; set; }

        #endregion
    }
}

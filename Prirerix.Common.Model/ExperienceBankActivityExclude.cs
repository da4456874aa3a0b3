using System;

namespace Prirerix.Common.Model
{
    /// <summary>
    /// A date range within an activity during which it cannot be booked.
    /// </summary>
    [Serializable]
    public class ExperienceBankActivityExclude
    {
        /// <summary>
        /// Id of ExperienceBankActivityExclude
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Id of the activity
        /// </summary>
        public int ActivityId { get; set; }

        /// <summary>
        /// Begin of exclude
        /// </summary>
        public DateTime FromDate { get; set; }

        /// <summary>
        /// End of exclude
        /// </summary>
        public DateTime ToDate { get; set; }
    }
}

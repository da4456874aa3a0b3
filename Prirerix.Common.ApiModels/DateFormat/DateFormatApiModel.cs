namespace Prirerix.Common.ApiModels.DateFormat
{
    /// <summary>
    /// DateFormat API model
    /// </summary>
    public class DateFormatApiModel
    {
        /// <summary>
        /// An id and description pair for a date format lookup.
        /// </summary>
        public int Id { get; set;  }

        public string Description { get; set; }
    }
}

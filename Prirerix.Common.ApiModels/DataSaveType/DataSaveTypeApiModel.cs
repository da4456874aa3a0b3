namespace Prirerix.Common.ApiModels.DataSaveType
{
    /// <summary>
    /// DataSaveType API model
    /// </summary>
    public class DataSaveTypeApiModel
    {
        /// <summary>
        /// An id and description pair for a data save type lookup.
        /// </summary>
        public int Id { get; set;  }

        public string Description { get; set; }
    }
}

/*
 * Id and description pair for one scan entry status.
 */
namespace Prirerix.Common.ApiModels.ScanEntryStatus
{
    public class ScanEntryStatusApiModel
    {
        public int Id { get; set; }

        public string Description { get; set; }

        public ScanEntryStatusApiModel() { }
    }
}

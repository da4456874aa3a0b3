/*
 * Id and description pair for one scan status.
 */
namespace Prirerix.Common.ApiModels.ScanStatus
{
    public class ScanStatusApiModel
    {
        public int Id { get; set; }

        public string Description { get; set; }

        public ScanStatusApiModel() { }
    }
}

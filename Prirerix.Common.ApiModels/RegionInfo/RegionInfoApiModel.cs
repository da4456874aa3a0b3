/*
 * One language-specific entry for a region: a title and two hotline note texts, keyed by RegionId
 * and LanguageId.
 */
namespace Prirerix.Common.ApiModels.RegionInfo
{
    public class RegionInfoApiModel
    {
        public int Id { get; set; }

        public int RegionId { get; set; }

        public int LanguageId { get; set; }

        public string Title { get; set; }

        public string PhoneHotlineNotes { get; set; }

        public string PhoneHotlineNotes2 { get; set; }

        public RegionInfoApiModel() { }
    }
}

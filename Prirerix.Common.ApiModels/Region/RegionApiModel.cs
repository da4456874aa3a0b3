/*
 * Maps a domain Region and its per-language info records into an API shape. The mapping
 * constructor first converts each RegionInfo into a RegionInfoApiModel and then copies the
 * region's scalar fields. Along the way it renames the FK_Country and FK_Language keys to
 * CountryId and LanguageId.
 */
using System.Collections.Generic;
using Prirerix.Common.ApiModels.RegionInfo;
using Prirerix.Common.Model;
using RegionModel = Prirerix.Common.Model.Region;

namespace Prirerix.Common.ApiModels.Region
{
    public class RegionApiModel
    {
        public int Id { get; set; }

        public string Code { get; set; }

        public bool FlagActive { get; set; }

        public int? SortOrder { get; set; }

        public string PhoneHotline { get; set; }

        public int CountryId { get; set; }

        public IList<RegionInfoApiModel> RegionInfos { get; set; }

        public RegionApiModel() { }

        public RegionApiModel(RegionModel region)
        {
            var regionInfos = new List<RegionInfoApiModel>();
            // region.RegionInfos must not be null or the loop throws; an empty collection yields
            // an empty list, so RegionInfos is never null after this constructor.
            foreach (var regionInfo in region.RegionInfos)
            {
                // RegionId comes from the parent region rather than from the info record, so every
                // child carries the id of the region being mapped.
                regionInfos.Add((new RegionInfoApiModel
                                {
                                    Id = regionInfo.Id,
                                    LanguageId = regionInfo.FK_Language,
                                    PhoneHotlineNotes = regionInfo.PhoneHotlineNotes,
                                    PhoneHotlineNotes2 = regionInfo.PhoneHotlineNotes2,
                                    RegionId = region.Id,
                                    Title = regionInfo.Title
                                }));
            }

            Id = region.Id;
            Code = region.Code;
            FlagActive = region.FlagActive;
            SortOrder = region.SortOrder;
            PhoneHotline = region.PhoneHotline;
            CountryId = region.FK_Country;
            RegionInfos = regionInfos;
        }
    }
}

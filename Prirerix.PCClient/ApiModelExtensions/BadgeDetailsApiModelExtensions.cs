/*
 * Copies a local BadgeDetails onto an existing BadgeDetailsApiModel in place. Size, name and the
 * double-side flag are copied directly, and each badge field is converted through MapBadgeField
 * into a new BadgeFieldApiModel.
 */
using Prirerix.Common.ApiModels.BadgeSettings;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.ApiModelExtensions
{
    public static class BadgeDetailsApiModelExtensions
    {
        public static void MapBadgeDetails(
            this BadgeDetailsApiModel badgeDetailsApiModel,
            BadgeDetails badgeDetails
        )
        {
            badgeDetailsApiModel.Width = badgeDetails.Width;
            badgeDetailsApiModel.Height = badgeDetails.Height;

            badgeDetailsApiModel.Name = badgeDetails.Name;
            badgeDetailsApiModel.PrintDoubleSide = badgeDetails.PrintDoubleSide;

            // Fields is replaced only when the source holds at least one field. On a null or empty
            // source list, the model keeps whatever Fields it already had.
            if(badgeDetails.Fields?.Count > 0)
            {
                badgeDetailsApiModel.Fields = new List<BadgeFieldApiModel>();
                foreach (var field in badgeDetails.Fields)
                {
                    var badgeFieldApiModel = new BadgeFieldApiModel();
                    badgeFieldApiModel.MapBadgeField(field);

                    badgeDetailsApiModel.Fields.Add(badgeFieldApiModel);
                }
            }
        }
    }
}

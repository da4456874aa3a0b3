/*
 * Updates location info by a required positive id and optionally accepts new banner and logo
 * images as encoded strings. Validation applies the same pixel minimums, 8 MB limit and cropped
 * aspect ratios as the creation model: 1140/340 (about 3.35) for the banner and 196/270 (about
 * 0.726) for the logo. Each getter turns one image string into a pair of strings through the
 * GetImage extension.
 */
using System.ComponentModel.DataAnnotations;
using System;
using Prirerix.Common.Extensions;
using Prirerix.Common.ApiModels.ValidationAttributes;

namespace Prirerix.Common.ApiModels.LocationInfo
{
    public class UpdateLocationInfoApiModel : Base.LocationInfoApiModel
    {
        /// <summary>
        /// A missing Id binds as 0, which Range rejects; Required alone passes for a non-nullable
        /// int.
        /// </summary>
        [Required]
        [Range(1, int.MaxValue)]
        public int Id { get; set; }

        [ValidateImageData(MinImageWidth = 1140, MinImageHeight = 340, MaxImageMbSize = 8)]
        public string OriginalBannerImageData { get; set; }

        [ValidateImageData(MinImageWidth = 1140, MinImageHeight = 340, ExpectedRatio = 1140.0 / 340, MaxImageMbSize = 8)]
        public string CroppedBannerImageData { get; set; }

        [ValidateImageData(MinImageHeight = 270, MinImageWidth = 196, MaxImageMbSize = 8)]
        public string OriginalLogoImageData { get; set; }

        [ValidateImageData(MinImageHeight = 270, MinImageWidth = 196, ExpectedRatio = 196.0 / 270, MaxImageMbSize = 8)]
        public string CroppedLogoImageData { get; set; }

        /// <summary>
        /// These getters only delegate to GetImage and add no checks of their own.
        /// </summary>
        public Tuple<string, string> GetOriginalBannerImageData()
        {
            return OriginalBannerImageData.GetImage();
        }

        public Tuple<string, string> GetCroppedBannerImageData()
        {
            return CroppedBannerImageData.GetImage();
        }

        public Tuple<string, string> GetOriginalLogoImageData()
        {
            return OriginalLogoImageData.GetImage();
        }

        public Tuple<string, string> GetCroppedLogoImageData()
        {
            return CroppedLogoImageData.GetImage();
        }
    }
}

/*
 * Accepts banner and logo images for new location info as encoded strings, in an original and a
 * cropped version of each. ValidateImageData checks each string for minimum pixel size and an 8 MB
 * limit, and it checks the cropped versions for a fixed aspect ratio as well. The four getters
 * each turn one of these strings into a pair of strings through the GetImage extension.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.ApiModels.ValidationAttributes;
using Prirerix.Common.Extensions;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.LocationInfo
{
    public class CreateLocationInfoApiModel : Base.LocationInfoApiModel
    {
        [ValidateImageData(MinImageWidth = 1140, MinImageHeight = 340, MaxImageMbSize = 8)]
        public string OriginalBannerImageData { get; set; }

        /// <summary>
        /// The expected ratio is 1140/340, about 3.35, so the cropped banner keeps the proportions
        /// of the minimum banner size.
        /// </summary>
        [ValidateImageData(MinImageWidth = 1140, MinImageHeight = 340, ExpectedRatio = 1140.0 / 340, MaxImageMbSize = 8)]
        public string CroppedBannerImageData { get; set; }

        /// <summary>
        /// The original logo has no ratio rule, so any shape of at least 196 wide by 270 high
        /// passes.
        /// </summary>
        [ValidateImageData(MinImageHeight = 270, MinImageWidth = 196, MaxImageMbSize = 8)]
        public string OriginalLogoImageData { get; set; }

        /// <summary>
        /// The expected ratio is 196/270, about 0.726, a portrait shape matching the logo minimums.
        /// </summary>
        [ValidateImageData(MinImageHeight = 270, MinImageWidth = 196, ExpectedRatio = 196.0 / 270, MaxImageMbSize = 8)]
        public string CroppedLogoImageData { get; set; }


        /// <summary>
        /// Each getter only delegates to the GetImage string extension and adds no logic of its
        /// own.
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

/*
 * Upload models for the three event images: banner, flyer and listing. Each takes an original
 * image and a cropped one as strings, checked by ValidateImageData against a minimum width and
 * height and MaxImageMbSize = 8. Only the cropped image also carries an ExpectedRatio, and its
 * value equals MinImageWidth divided by MinImageHeight. The Get methods pass the strings to the
 * GetImage extension, which returns string pairs.
 */
using Prirerix.Common.Extensions;
using Prirerix.Common.ApiModels.ValidationAttributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.EventInfo
{
    public class EventInfoBannerImageApiModel
    {
        [Required]
        [Range(1, int.MaxValue)]
        public int EventId { get; set; }
        /// <summary>
        /// Unlike the flyer and listing models, this property has no Required attribute; as an int
        /// it is never null either way.
        /// </summary>
        public int DefaultLanguageId { get; set; }

        /// <summary>
        /// The original is checked only for size (at least 1140 wide and 340 high) and
        /// MaxImageMbSize, with no ratio check.
        /// </summary>
        [Required]
        [ValidateImageData(MinImageWidth = 1140, MinImageHeight = 340, MaxImageMbSize = 8)]
        public string OriginalImageData { get; set; }

        /// <summary>
        /// ExpectedRatio equals 1140 / 340 ≈ 3.35294, the width-to-height ratio of the minimum
        /// banner size.
        /// </summary>
        [Required]
        [ValidateImageData(MinImageWidth = 1140, MinImageHeight = 340, ExpectedRatio = 3.3529411764705883, MaxImageMbSize = 8)]
        public string CroppedImageData { get; set; }

        /// <summary>
        /// Both accessors only forward the stored string to GetImage.
        /// </summary>
        public Tuple<string, string> GetOriginalImageData()
        {
            return OriginalImageData.GetImage();
        }

        public Tuple<string, string> GetCroppedImageData()
        {
            return CroppedImageData.GetImage();
        }
    }

    public class EventInfoFlyerImageApiModel
    {
        [Required]
        [Range(1, int.MaxValue)]
        public int EventId { get; set; }

        [Required]
        public int DefaultLanguageId { get; set; }

        /// <summary>
        /// Flyer minimums are 196 wide and 270 high, with no ratio check on the original.
        /// </summary>
        [Required]
        [ValidateImageData(MinImageHeight = 270, MinImageWidth = 196, MaxImageMbSize = 8)]
        public string OriginalImageData { get; set; }

        /// <summary>
        /// ExpectedRatio equals 196 / 270 ≈ 0.72593. This is a portrait ratio, unlike the wide
        /// banner.
        /// </summary>
        [Required]
        [ValidateImageData(MinImageHeight = 270, MinImageWidth = 196, ExpectedRatio = 0.725925925925926, MaxImageMbSize = 8)]
        public string CroppedImageData { get; set; }

        public Tuple<string, string> GetOriginalImageData()
        {
            return OriginalImageData.GetImage();
        }

        public Tuple<string, string> GetCroppedImageData()
        {
            return CroppedImageData.GetImage();
        }
    }

    public class EventInfoListingImageApiModel
    {
        [Required]
        [Range(1, int.MaxValue)]
        public int EventId { get; set; }

        [Required]
        public int DefaultLanguageId { get; set; }

        /// <summary>
        /// Listing minimums are 97 wide and 134 high, with no ratio check on the original.
        /// </summary>
        [Required]
        [ValidateImageData(MinImageHeight = 134, MinImageWidth = 97, MaxImageMbSize = 8)]
        public string OriginalImageData { get; set; }

        /// <summary>
        /// ExpectedRatio equals 97 / 134 ≈ 0.72388, close to the flyer ratio but taken from the
        /// smaller listing minimum.
        /// </summary>
        [Required]
        [ValidateImageData(MinImageHeight = 134, MinImageWidth = 97, ExpectedRatio = 0.7238805970149254, MaxImageMbSize = 8)]
        public string CroppedImageData { get; set; }

        public Tuple<string, string> GetOriginalImageData()
        {
            return OriginalImageData.GetImage();
        }

        public Tuple<string, string> GetCroppedImageData()
        {
            return CroppedImageData.GetImage();
        }
    }
}

/*
 * Builds on the base homepage event fields with a language, region, optional genre and five
 * cropped image strings. Each image string is checked by ValidateHomepageEventImageData during
 * validation. A matching getter passes each string through the GetImage extension to obtain a pair
 * of strings.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.ValidationAttributes;
using Prirerix.Common.Extensions;

namespace Prirerix.Common.ApiModels.HomepageEvent
{
    [Serializable]
    public class CreateHomepageEventApiModel : BaseHomepageEventApiModel
    {
        public Enumerations.LanguageEnum LanguageId { get; set; }

        /// <summary>
        /// Range(1, int.MaxValue) makes validation reject 0, the value RegionId has when a request
        /// omits it.
        /// </summary>
        [Range(1, int.MaxValue)]
        public int RegionId { get; set; }

        /// <summary>
        /// Range ignores null, so leaving EventGenreId out passes validation, while -1 fails and 0
        /// passes.
        /// </summary>
        [Range(0, int.MaxValue)]
        public int? EventGenreId { get; set; }

        [ValidateHomepageEventImageData]
        public string CroppedDesktopImage { get; set; }

        [ValidateHomepageEventImageData]
        public string CroppedDesktopTopImage { get; set; }

        [ValidateHomepageEventImageData]
        public string CroppedTabletImage { get; set; }

        [ValidateHomepageEventImageData]
        public string CroppedTabletTopImage { get; set; }

        [ValidateHomepageEventImageData]
        public string CroppedMobileImage { get; set; }

        /// <summary>
        /// Calls the GetImage string extension on the stored value. The four getters below follow
        /// the same pattern for the other cropped images.
        /// </summary>
        public Tuple<string, string> GetCroppedDesktopImageData()
        {
            return CroppedDesktopImage.GetImage();
        }

        public Tuple<string, string> GetCroppedDesktopTopImageData()
        {
            return CroppedDesktopTopImage.GetImage();
        }
        
        public Tuple<string, string> GetCroppedTabletImageData()
        {
            return CroppedTabletImage.GetImage();
        }

        public Tuple<string, string> GetCroppedTabletTopImageData()
        {
            return CroppedTabletTopImage.GetImage();
        }

        public Tuple<string, string> GetCroppedMobileImageData()
        {
            return CroppedMobileImage.GetImage();
        }        
    }
}

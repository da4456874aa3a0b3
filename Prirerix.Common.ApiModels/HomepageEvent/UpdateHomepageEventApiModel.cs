/*
 * A standalone update model that does not derive from BaseHomepageEventApiModel. Apart from Id,
 * every scalar it shares with the base is nullable here, including the link type, shop flag and
 * language, so a request can omit each one and leave it null. The five cropped image strings are
 * validated and decoded the same way as on the create model.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.ValidationAttributes;
using Prirerix.Common.Extensions;

namespace Prirerix.Common.ApiModels.HomepageEvent
{
    [Serializable]
    public class UpdateHomepageEventApiModel
    {
        /// <summary>
        /// Range(1, int.MaxValue) rejects 0, so a request that omits Id fails validation.
        /// </summary>
        [Required, Range(1, int.MaxValue)]
        public int Id { get; set; }
        
        public string EventTitle { get; set; }
        
        public string EventDate { get; set; }
        
        public string EventLocation { get; set; }

        public int? SortOrder { get; set; }

        /// <summary>
        /// Range skips null, so an omitted link type passes validation, while 0 fails.
        /// </summary>
        [Range(1, int.MaxValue)]
        public int? HomepageEventsLinkTypeId { get; set; }
        
        public string Link { get; set; }
        
        /// <summary>
        /// Nullable, unlike the bool in the base model, so an update can tell false from not sent.
        /// </summary>
        public bool? FlagShowInShop { get; set; }
        
        public DateTime? ShowFrom { get; set; }
        
        public DateTime? ShowTo { get; set; }

        /// <summary>
        /// EnumDataType accepts null and otherwise requires the int to equal a defined LanguageEnum
        /// value.
        /// </summary>
        [EnumDataType(typeof(Enumerations.LanguageEnum))]
        public int? LanguageId { get; set; }

        public int? RegionId { get; set; }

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
        /// Calls GetImage on the stored string, like the create model. The four getters below
        /// repeat this for the other cropped images.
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

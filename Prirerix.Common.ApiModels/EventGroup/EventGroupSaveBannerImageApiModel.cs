/*
 * Input for saving an event group banner: a positive group id plus original and cropped image data
 * as strings. The accessors hand both strings to the GetImage extension, which returns a pair of
 * strings.
 */
using Prirerix.Common.Extensions;
using System;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.EventGroup
{
    public class EventGroupSaveBannerImageApiModel
    {
        [Required]
        [Range(1, int.MaxValue)]
        public int EventGroupId { get; set; }

        /// <summary>
        /// Declared virtual so a derived model can override it, for example with its own validation
        /// attributes.
        /// </summary>
        [Required]
        public virtual string OriginalImageData { get; set; }

        [Required]
        public virtual string CroppedImageData { get; set; }

        /// <summary>
        /// Delegates to the GetImage extension; this model does nothing to the string before
        /// passing it on.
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
}

using System;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Extensions;

namespace Prirerix.Common.ApiModels.Organizer
{
    /// <summary>
    /// Upload image, original and cropped
    /// </summary>
    public class OrganizerImageApiModel
    {
        /// <summary>
        /// Images come as data URLs, and GetImage splits each one into a pair of strings.
        /// </summary>
        [Required]
        [Range(1, int.MaxValue)]
        public int OrganizerId { get; set; }

        /// <summary>
        /// The original image with data:image/type;base64, prefix
        /// </summary>
        [Required]
        public virtual String OriginalImageData { get; set; }

        /// <summary>
        /// The cropped image with data:image/type;base64, prefix
        /// </summary>
        [Required]
        public virtual String CroppedImageData { get; set; }

        /// <summary>
        /// OriginalImageData must not be null when this is called, since the extension method works
        /// on its value.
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

/*
 * Update request for ticket type info that mirrors the create model: encoded image and file
 * strings are validated by attributes and decoded by the getters through GetImage and GetFile.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.ApiModels.ValidationAttributes;
using Prirerix.Common.Extensions;

namespace Prirerix.Common.ApiModels.TicketTypeInfo
{
    public class UpdateTicketTypeInfoApiModel : Base.TicketTypeInfoApiModel
    {
        /// <summary>
        /// Null names fail validation; empty strings and names up to 200 characters pass.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [MaxLength(200)]
        public override string Name { get; set; }

        public string AdditionalFileUrl { get; set; }

        public string ImageUrl { get; set; }

        [ValidateImageData(MinImageWidth = 900, MinImageHeight = 450, MaxImageMbSize = 3)]
        public string OriginalImageData { get; set; }

        /// <summary>
        /// This cropped image may be up to 4 MB, while the original and wide images are limited to
        /// 3.
        /// </summary>
        [ValidateImageData(MinImageWidth = 900, MinImageHeight = 450, MaxImageMbSize = 4, ExpectedRatio = 1)]
        public string CroppedImageData { get; set; }
        
        [ValidateImageData(MinImageWidth = 900, MinImageHeight = 450, MaxImageMbSize = 3, ExpectedRatio = 2)]
        public string CroppedImageDataWide { get; set; }
        
        [ValidateFileData(MaxFileMbSize = 2,AllowedFormats = new []{"pdf", "calendar"}) ]
        public string OriginalFileData { get; set; }

        /// <summary>
        /// File names longer than 85 characters fail validation; the create model sets no such
        /// limit.
        /// </summary>
        [MaxLength(85)]
        public string OriginalFileName { get; set; }


        public Tuple<string, string> GetOriginalFileData() => OriginalFileData.GetFile();

        public Tuple<string, string> GetOriginalImageData() => OriginalImageData.GetImage();
        public Tuple<string, string> GetCroppedImageData() => CroppedImageData.GetImage();
        public Tuple<string, string> GetCroppedImageDataWide() => CroppedImageDataWide.GetImage();
    }
}

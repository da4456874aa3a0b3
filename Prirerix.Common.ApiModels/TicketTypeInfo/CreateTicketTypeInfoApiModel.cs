/*
 * Create request for ticket type info that carries image and file payloads as strings. Validation
 * attributes check size, dimensions, ratio and file format, and the getters decode each payload
 * through the GetImage and GetFile extensions into string pairs.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.ApiModels.ValidationAttributes;
using Prirerix.Common.Extensions;

namespace Prirerix.Common.ApiModels.TicketTypeInfo
{
    public class CreateTicketTypeInfoApiModel : Base.TicketTypeInfoApiModel
    {
        /// <summary>
        /// Null is rejected but an empty name passes; names may be at most 200 characters.
        /// </summary>
        [MaxLength(200)]
        [Required(AllowEmptyStrings = true)]
        public override string Name { get; set; }

        public string AdditionalFileUrl { get; set; }
        
        public string ImageUrl { get; set; }

        [ValidateImageData(MinImageWidth = 900, MinImageHeight = 450, MaxImageMbSize = 3)]
        public string OriginalImageData { get; set; }

        /// <summary>
        /// Same limits as the original image but with ExpectedRatio 1; the wide crop below uses 2.
        /// </summary>
        [ValidateImageData(MinImageWidth = 900, MinImageHeight = 450, MaxImageMbSize = 3, ExpectedRatio = 1)]
        public string CroppedImageData { get; set; }

        [ValidateImageData(MinImageWidth = 900, MinImageHeight = 450, MaxImageMbSize = 3, ExpectedRatio = 2)]
        public string CroppedImageDataWide { get; set; }

        /// <summary>
        /// Only pdf and calendar formats up to 2 MB pass; OriginalFileName has no length limit in
        /// this model.
        /// </summary>
        [ValidateFileData(MaxFileMbSize = 2,AllowedFormats = new []{"pdf", "calendar"}) ]
        public string OriginalFileData { get; set; }
        public string OriginalFileName { get; set; }


        public Tuple<string, string> GetOriginalFileData() => OriginalFileData.GetFile();

        public Tuple<string, string> GetOriginalImageData() => OriginalImageData.GetImage();
        public Tuple<string, string> GetCroppedImageData() => CroppedImageData.GetImage();
        public Tuple<string, string> GetCroppedImageDataWide() => CroppedImageDataWide.GetImage();
    }
}

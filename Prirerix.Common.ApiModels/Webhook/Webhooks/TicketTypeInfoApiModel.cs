/*
 * Per-language ticket type info for webhook JSON. It hides the language id and the modified date
 * and adds the row Id and two URL properties. It also carries optional encoded image and file
 * strings with validation rules, plus helpers that unpack them through shared extension methods.
 */
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.ApiModels.ValidationAttributes;
using Prirerix.Common.Extensions;
using Prirerix.Common.Model;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Prirerix.Common.ApiModels.Webhook.Webhooks
{
    public class TicketTypeInfoApiModel : Prirerix.Common.ApiModels.Base.TicketTypeInfoApiModel
    {
        [JsonIgnore]
        public override int LanguageId { get => base.LanguageId; set => base.LanguageId = value; }
        [JsonIgnore]
        public override System.DateTime ModifiedDate { get => base.ModifiedDate; set => base.ModifiedDate = value; }

        /// <summary>
        /// Validation rejects an id of 0 or below. The constructor copies only this Id from the
        /// entity.
        /// </summary>
        [Required]
        [Range(1, int.MaxValue)]
        public int Id { get; set; }
        public string AdditionalFileUrl { get; set; }
        public string ImageUrl { get; set; }

        /// <summary>
        /// Configured for at least 900 by 900 pixels and at most 3 MB. The cropped variant below
        /// adds a ratio of 1.0, which means a square image.
        /// </summary>
        [ValidateImageData(MinImageWidth = 900, MinImageHeight = 900, MaxImageMbSize = 3)]
        public string OriginalImageData { get; set; }

        [ValidateImageData(MinImageWidth = 900, MinImageHeight = 900, ExpectedRatio = 1.0, MaxImageMbSize = 3)]
        public string CroppedImageData { get; set; }

        [ValidateFileData(MaxFileMbSize = 2, AllowedFormats = new[] { "pdf", "calendar" })]
        public string OriginalFileData { get; set; }

        /// <summary>
        /// Each helper returns the pair of strings the extension method produces for the stored
        /// string. Nothing is cached, so every call runs the extension again.
        /// </summary>
        public System.Tuple<string, string> GetOriginalFileData() => OriginalFileData.GetFile();
        public System.Tuple<string, string> GetOriginalImageData() => OriginalImageData.GetImage();
        public System.Tuple<string, string> GetCroppedImageData() => CroppedImageData.GetImage();

        public TicketTypeInfoApiModel() { }

        public TicketTypeInfoApiModel(Model.TicketTypeInfo ticketTypeInfo) : base(ticketTypeInfo)
        {
            Id = ticketTypeInfo.Id;
        }
    }
}

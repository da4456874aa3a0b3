/*
 * Request body carrying one encoded zone image, which is required and checked by the seat map
 * image validator with a 5 MB cap. GetOriginalImageData unpacks it through the shared extension
 * method.
 */
using Prirerix.Common.ApiModels.ValidationAttributes;
using Prirerix.Common.Extensions;
using System;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.Zone
{
    public class UpdateZoneImageApiModel
    {
        [Required]
        [ValidateSeatMapImageData(MaxImageMbSize = 5)]
        public string OriginalImageData { get; set; }

        public Tuple<string, string> GetOriginalImageData() => OriginalImageData.GetImage();
    }
}

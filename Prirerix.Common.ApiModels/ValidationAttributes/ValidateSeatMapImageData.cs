/*
 * Validates a seat map image given as a data:image base64 URL: null or empty passes, the format
 * must be JPEG or PNG, the bytes must decode with System.Drawing, and the decoded data may not
 * exceed MaxImageMbSize mebibytes. Image dimensions are not checked.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text.RegularExpressions;
using Prirerix.Common.Extensions;

namespace Prirerix.Common.ApiModels.ValidationAttributes
{
    public class ValidateSeatMapImageData : ValidationAttribute
    {
        #region Properties
        /// <summary>
        /// max filesize in MB
        /// </summary>
        public int MaxImageMbSize { get; set; }
        #endregion

        protected override ValidationResult? IsValid(object? value,
            ValidationContext validationContext)
        {
            if (value is null)
            {
                return ValidationResult.Success;
            }

            var imageData = Convert.ToString(value)!;

            if (string.IsNullOrEmpty(imageData))
            {
                return ValidationResult.Success;
            }

            var match = System.Text.RegularExpressions.Regex.Match(imageData, "data:image/(?<extension>.+?);base64,(?<data>.+)");
            var extension = match.Groups["extension"].Value;
            var data = match.Groups["data"].Value;

            // Both groups are empty only when the pattern finds no match.
            if (string.IsNullOrEmpty(extension) && string.IsNullOrEmpty(data))
            {
                return new ValidationResult("invalid data url");
            }

            var imageFormat = extension.ParseImageFormat()!;
            if (imageFormat is null)
            {
                return new ValidationResult("invalid image format");
            }

            if (!imageFormat.Equals(ImageFormat.Jpeg) && !imageFormat.Equals(ImageFormat.Png))
            {
                return new ValidationResult("we accept only jpeg and png");
            }

            // Invalid base64 throws FormatException here rather than returning a result.
            var byteBuffer = Convert.FromBase64String(data);

            using var memoryStream = new MemoryStream(byteBuffer, 0, byteBuffer.Length);

            try
            {
                // The loaded image is discarded; the call only tests that the bytes decode.
                Image.FromStream(memoryStream);
            }
            catch
            {
                return new ValidationResult("image declined: invalid image");
            }

            // 1024 = 1 KiloByte
            double maxLenthInByte = MaxImageMbSize * Math.Pow(1024, 2);

            // Unlike ValidateImageData there is no greater-than-zero guard, so at the default 0
            // any image is declined, while 3 allows 3145728 bytes.
            if (memoryStream.Length > maxLenthInByte)
            {
                return new ValidationResult($"image declined: file size must not be bigger than {MaxImageMbSize} MB");
            }

            return ValidationResult.Success;
        }
    }
}

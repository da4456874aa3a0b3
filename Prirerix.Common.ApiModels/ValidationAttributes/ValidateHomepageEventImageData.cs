/*
 * Validates a homepage event image given as a data:image base64 URL. Null or empty passes;
 * otherwise the format must parse to JPEG or PNG, the bytes must decode as an image through
 * System.Drawing, its width and height must equal one of six fixed pairs, and the decoded data may
 * not exceed 8 MiB. The first failed check is returned as the result.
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
    /// <summary>
    ///     VALIDATION EVENT IMAGE RULES should line up with frontend ones!!!
    /// </summary>
    public class ValidateHomepageEventImageData : ValidationAttribute
    {
        protected override ValidationResult IsValid(object? value, ValidationContext validationContext)
        {
            // These start at 0 and are filled from the image once its size matches an allowed
            // pair.
            var expectedWidth = 0;
            var expectedHeight = 0;
            double expectedRatio = 0;
            var maxSizeInMB = 8;

            if (value is null) return ValidationResult.Success!;

            var imageData = Convert.ToString(value)!;

            if (string.IsNullOrEmpty(imageData)) return ValidationResult.Success!;

            var match = Regex.Match(imageData, @"data:image/(?<extension>.+?);base64,(?<data>.+)");
            var extension = match.Groups["extension"].Value;
            var data = match.Groups["data"].Value;

            // A string the pattern does not match leaves both groups empty and fails here; a match
            // always fills both.
            if (string.IsNullOrEmpty(extension) && string.IsNullOrEmpty(data))
            {
                return new ValidationResult("invalid data url");
            }

            // ParseImageFormat returning null means the subtype is not a recognized image format.
            var imageFormat = extension.ParseImageFormat()!;
            if (imageFormat is null)
            {
                return new ValidationResult("invalid image format");
            }

            // ImageFormat.Equals compares the format Guid, so separate instances for the same
            // format compare equal.
            if (!imageFormat.Equals(ImageFormat.Jpeg) && !imageFormat.Equals(ImageFormat.Png))
            {
                return new ValidationResult("we accept only jpeg and png");
            }

            // Invalid base64 throws FormatException from this call; only the image decoding below
            // is wrapped in try.
            var byteBuffer = Convert.FromBase64String(data);

            using var memoryStream = new MemoryStream(byteBuffer, 0, byteBuffer.Length);

            Image image = default!;

            try
            {
                // Any decoding exception, such as bytes that are not image data, becomes a
                // validation error.
                image = Image.FromStream(memoryStream);
            }
            catch
            {
                return new ValidationResult("image declined: invalid image");
            }
            // && binds tighter than ||, so each width is checked together with its own height; for
            // instance 800×433 passes and 800×336 fails.
            if (image.Width == 266 && image.Height == 145 || // dsktooverfine
                image.Width == 427 && image.Height == 231 || // mobiloverfine
                image.Width == 848 && image.Height == 336 || // dskcarousel-events/-news
                image.Width == 720 && image.Height == 336 ||
                image.Width == 134 && image.Height == 134 || // dskStop
                image.Width == 800 && image.Height == 433) // mobil
            {
                expectedHeight = image.Height;
                expectedWidth = image.Width;
                expectedRatio = Convert.ToDouble(expectedWidth) / expectedHeight;
            }
            else
            {
                return new ValidationResult("image declined: invalid image-sizes");
            }

            if (image.Height < expectedHeight)
            {
                return new ValidationResult($"image declined: height must be at least {expectedHeight}");
            }

            if (image.Width < expectedWidth)
            {
                return new ValidationResult($"image declined: width must be at least {expectedWidth}");
            }

            if (expectedRatio > 0)
            {
                expectedRatio = Math.Round(expectedRatio, 2);
                // Example: 848×336 gives 2.5238, rounded to 2.52; the rounded difference must not
                // exceed 0.01.
                double ratioOfCurrentImage = Math.Round((double)image.Width / image.Height, 2);
                if (Math.Round(Math.Abs(ratioOfCurrentImage - expectedRatio), 3) > 0.01)
                {
                    return new ValidationResult($"image declined: the expected radio (width : height) must be {expectedRatio}. the ratio of the provided image was {ratioOfCurrentImage}");
                }
            }

            // 1024 = 1 KiloByte
            double maxLenthInByte = maxSizeInMB * Math.Pow(1024, 2);

            // 8 × 1048576 = 8388608 bytes; the stream length equals the decoded buffer length.
            if (memoryStream.Length > maxLenthInByte)
            {
                return new ValidationResult($"image declined: file size must not be bigger than {maxSizeInMB} MB");
            }

            return ValidationResult.Success!;
        }
    }
}

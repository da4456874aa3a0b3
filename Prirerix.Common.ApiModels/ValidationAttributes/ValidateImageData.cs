/*
 * Validates an image given as a data:image base64 URL against limits set through the attribute's
 * properties. Null or empty passes; otherwise the format must be JPEG or PNG, the bytes must
 * decode with System.Drawing, and then minimum and maximum sizes, aspect ratio and file size are
 * checked in that order, returning the first failure. A maximum, ratio or file size left at 0
 * turns that check off.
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
    public class ValidateImageData : ValidationAttribute
    {
        #region Properties

        /// <summary>
        /// At the default 0 the minimum checks accept any size.
        /// </summary>
        public int MinImageHeight { get; set; }
        public int MinImageWidth { get; set; }
        /// <summary>
        /// max filesize in MB
        /// </summary>
        public int MaxImageMbSize { get; set; }
        /// <summary>
        /// Width divided by height, for example 1.78 for a 16:9 image.
        /// </summary>
        public double ExpectedRatio { get; set; }
        public int MaxImageHeight { get; set; }
        public int MaxImageWidth { get; set; }
        #endregion

        protected override ValidationResult? IsValid(object? value,
            ValidationContext validationContext)
        {
            if (value is null)
            {
                return ValidationResult.Success;
            }

            string imageData = Convert.ToString(value)!;

            if (string.IsNullOrEmpty(imageData))
            {
                return ValidationResult.Success;
            }

            var match = Regex.Match(imageData, @"data:image/(?<extension>.+?);base64,(?<data>.+)");
            string extension = match.Groups["extension"].Value;
            string data = match.Groups["data"].Value;

            // Only a string the pattern misses leaves both groups empty, since a match fills each
            // with at least one character.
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

            // Invalid base64 throws FormatException here; only the image decoding below is caught.
            byte[] byteBuffer = Convert.FromBase64String(data);

            using var memoryStream = new MemoryStream(byteBuffer, 0, byteBuffer.Length);

            Image image;

            try
            {
                image = Image.FromStream(memoryStream);
            }
            catch
            {
                return new ValidationResult("image declined: invalid image");
            }

            if (image.Height < MinImageHeight)
            {
                return new ValidationResult($"image declined: height must be at least {MinImageHeight}");
            }

            if (image.Width < MinImageWidth)
            {
                return new ValidationResult($"image declined: width must be at least {MinImageWidth}");
            }

            // The comparison is strict, so an image exactly MaxImageHeight high or MaxImageWidth
            // wide passes.
            if (MaxImageHeight > 0 && image.Height > MaxImageHeight)
            {
                return new ValidationResult($"image declined: height must be less than {MaxImageHeight}");
            }

            if (MaxImageWidth > 0 && image.Width > MaxImageWidth)
            {
                return new ValidationResult($"image declined: width must be less than {MaxImageWidth}");
            }

            if (ExpectedRatio > 0)
            {
                // The rounded value is stored back into the property, so later calls on the same
                // attribute instance see it.
                ExpectedRatio = Math.Round(ExpectedRatio, 2);
                double ratioOfCurrentImage = Math.Round((double)image.Width / image.Height, 2);
                // Example: ExpectedRatio 1.78 with a 1920×1080 image gives 1.78 and passes;
                // 1600×1000 gives 1.6, off by 0.18, and fails.
                if (Math.Round(Math.Abs(ratioOfCurrentImage - ExpectedRatio), 3) > 0.01)
                {
                    return new ValidationResult($"image declined: the expected radio (width : height) must be {ExpectedRatio}. the ratio of the provided image was {ratioOfCurrentImage}");
                }
            }

            if (MaxImageMbSize > 0)
            {
                // 1024 = 1 KiloByte
                double maxLenthInByte = MaxImageMbSize * Math.Pow(1024, 2);

                // Example: MaxImageMbSize 2 allows up to 2 × 1048576 = 2097152 bytes of decoded
                // data.
                if (memoryStream.Length > maxLenthInByte)
                {
                    return new ValidationResult($"image declined: file size must not be bigger than {MaxImageMbSize} MB");
                }
            }

            return ValidationResult.Success;
        }
    }
}

/*
 * Validates a base64 data URL whose media type is application or text, by its subtype and its
 * decoded size. The subtype is matched against AllowedFormats when that list is non-empty, then
 * the payload is decoded and compared with MaxFileMbSize mebibytes. Null passes, and so does a
 * string the pattern does not match unless AllowedFormats is set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;

namespace Prirerix.Common.ApiModels.ValidationAttributes
{
    public class ValidateFileData : ValidationAttribute
    {
        /// <summary>
        /// max filesize in MB
        /// </summary>
        public int MaxFileMbSize { get; set; }
        public string[]? AllowedFormats { get; set; }

        protected override ValidationResult? IsValid(object? value,
            ValidationContext validationContext)
        {
            if (value is null)
            {
                return ValidationResult.Success;
            }

            string imageData = Convert.ToString(value)!;
            // The pattern is not anchored; a non-matching string leaves both groups empty.
            var match = System.Text.RegularExpressions.Regex.Match(imageData, "data:(application|text)/(?<extension>.+?);base64,(?<data>.+)");
            string extension = match.Groups["extension"].Value;
            string data = match.Groups["data"].Value;

            if (value is not null)
            {
                // Contains compares case-sensitively, so "PDF" does not match "pdf".
                if (AllowedFormats?.Length > 0 && !AllowedFormats.Contains(extension))
                {
                    return new ValidationResult("File declined: file must be one of these extensions " + String.Join(",", AllowedFormats));
                }
            }

            if (!String.IsNullOrEmpty(extension) && !String.IsNullOrEmpty(data))
            {
                // Convert.FromBase64String throws FormatException for text that is not valid
                // base64.
                byte[] byteBuffer = Convert.FromBase64String(data);

                using var memoryStream = new MemoryStream(byteBuffer, 0, byteBuffer.Length);

                // 1024 = 1 KiloByte
                double maxLenthInByte = MaxFileMbSize * Math.Pow(1024, 2);

                // Example: MaxFileMbSize 5 gives 5 × 1048576 = 5242880 bytes; at the default 0 any
                // non-empty payload fails.
                if (memoryStream.Length > maxLenthInByte)
                {
                    return new ValidationResult($"File declined: file size must not be bigger than {MaxFileMbSize} MB");
                }

                return ValidationResult.Success;
            }
            else
            {
                return ValidationResult.Success;
            }
        }
    }
}

/*
 * Reads and writes image and other resource files on disk, and builds the disk paths and URLs that
 * point at them. GetResourceAsync returns a file's bytes and write time. It skips the read when
 * the caller's timestamp matches, and falls back to a second path when the first file is missing.
 * WriteImageAsync stores raw bytes or a resized copy, retrying on IOException. The Compose helpers
 * turn a stored relative value, or an id with suffixes and roots, into backslash disk paths or
 * slash URLs.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Prirerix.Common.Extensions;

namespace Prirerix.Common.StaticResource;

public static class ResourceAccessor
{
    public static async Task<ResourceInfo?> GetResourceAsync(string imagePath, string imgFallBackPath, DateTime? lastModified = null)
    {
        return await GetResourceInfo(imagePath, imgFallBackPath, lastModified);
    }

    /// <summary>
    /// Returns null when the main file is missing and the fallback is blank or also missing, so a
    /// missing file never raises here.
    /// </summary>
    private static async Task<ResourceInfo?> GetResourceInfo(string resourcePath, string resourceFallBackPath, DateTime? lastModified = null)
    {
        if (!File.Exists(resourcePath))
        {
            if (string.IsNullOrWhiteSpace(resourceFallBackPath))
            {
                return null;
            }
            else
            {
                if (!File.Exists(resourceFallBackPath))
                {
                    return null;
                }
                resourcePath = resourceFallBackPath;
            }
        }

        var lastWriteTime = File.GetLastWriteTime(resourcePath);

        // Acts as a cache check. A null lastModified becomes DateTime.MinValue, so the bytes are
        // read unless the file's write time equals that value. On a match Content stays null and
        // the caller keeps what it already holds.
        if (lastWriteTime == lastModified.GetValueOrDefault())
        {
            return new ResourceInfo
            {
                Path = resourcePath,
                LastWriteTime = lastWriteTime,
                Content = null
            };
        }

        // FileShare.Read lets other readers open the file at the same time but not writers while
        // it is open.
        await using var fileStream = File.Open(resourcePath, FileMode.Open, FileAccess.Read, FileShare.Read);

        var result = new ResourceInfo
        {
            Path = resourcePath,
            LastWriteTime = lastWriteTime,
            Content = new byte[fileStream.Length]
        };
        await fileStream.ReadAsync(result.Content, 0, (int)fileStream.Length);

        return result;
    }

    /// <summary>
    /// With neither size given, the bytes are written unchanged. With both given, the image is
    /// decoded, scaled to exactly that width and height without keeping the aspect ratio,
    /// re-encoded in the format named by imageExtension, and written. Giving only one size throws.
    /// </summary>
    public static void WriteImageAsync(byte[] binData, string imagePath, string imageExtension, int? imageWidth = null, int? imageHeight = null, int maxRetries = 5, int delayMs = 200)
    {
        if (imageWidth is null && imageHeight is null)
        {
            for (var attempt = 1; attempt <= maxRetries; attempt++)
            {
                try
                {
                    File.WriteAllBytes(imagePath, binData);
                    break;
                }
                catch (IOException) when (attempt < maxRetries)
                {
                    // Each IOException before the last attempt waits delayMs times the attempt
                    // number, so the defaults wait 200, 400, 600 and 800 ms. The fifth failure is
                    // not caught and propagates.
                    Thread.Sleep(delayMs * attempt);
                }
            }

            return;
        }

        if (imageHeight is null || imageWidth is null)
        {
            throw new Exception("Both image width and height must be set.");
        }

        Bitmap bitmap;
        // An image from Image.FromStream needs its stream open for its whole lifetime. Copying it
        // into a new Bitmap detaches it, so the stream can be disposed at the end of this block.
        using (var stream = new MemoryStream(binData, 0, binData.Length))
        using (var sourceImage = Image.FromStream(stream))
        {
            bitmap = new Bitmap(sourceImage);
        }
        // Ties disposal of the copied bitmap to the end of the method.
        using var sourceBitmap = bitmap;

        using var resized = new Bitmap(imageWidth.Value, imageHeight.Value);
        using (var graphics = Graphics.FromImage(resized))
        {
            graphics.DrawImage(bitmap, 0, 0, imageWidth.Value, imageHeight.Value);
        }
        using var bmp = new Bitmap(resized);

        for (var attempt = 1; attempt <= maxRetries; attempt++)
        {
            try
            {
                using var ms = new MemoryStream();
                // Encoding sits inside the retry loop, so every attempt re-encodes before writing.
                bmp.Save(ms, imageExtension.ParseImageFormat());
                var imageContent = ms.ToArray();
                File.WriteAllBytes(imagePath, imageContent);
                break;
            }
            catch (IOException) when (attempt < maxRetries)
            {
                Thread.Sleep(delayMs * attempt);
            }
        }
    }

    public static void DeleteFolder(string path)
    {
        if (Directory.Exists(path))
        {
            Directory.Delete(path, true);
        }
    }

    /// <summary>
    /// Inserts the size suffix before the extension and joins the directory with slashes. For
    /// example, "a/b/12.jpg" with suffix "_s", server "S" and route "/img" gives
    /// "S/img/a/b/12_s.jpg". Blank input gives an empty string.
    /// </summary>
    public static string ComposeImageUrlGeneric(string? valueFromDatabase, string suffixImageSize, string imageServer, string imgRouteTemplate)
    {
        if (string.IsNullOrWhiteSpace(valueFromDatabase))
        {
            return string.Empty;
        }

        var relativeDir = Path.GetDirectoryName(valueFromDatabase).Replace("\\", "/");
        var imageNameWithoutExtension = Path.GetFileNameWithoutExtension(valueFromDatabase);
        var imageExtension = Path.GetExtension(valueFromDatabase);
        var fileName = $"{imageNameWithoutExtension}{suffixImageSize}{imageExtension}";
        return $"{imageServer}{imgRouteTemplate}/{relativeDir}/{fileName}";
    }

    public static string ComposeImagePathGeneric(DateTime date, int id, string imageRootPath)
    {
        var relativePath = ComposeImageRelativePathGeneric(date, id);
        return $@"{imageRootPath}\{relativePath}";
    }

    public static string ComposeImagePathGeneric(int id, string imageRootPath)
    {
        return $@"{imageRootPath}\{id}";
    }

    /// <summary>
    /// The month is zero-padded to two digits, so id 7 in March gives "{year}\03\7".
    /// </summary>
    public static string ComposeImageRelativePathGeneric(DateTime date, int id)
    {
        return $@"{date.Year}\{date.Month:00}\{id}";
    }

    /// <summary>
    /// fileExtension is passed without a dot, because the dot is inserted here.
    /// </summary>
    public static string ComposeImagePathWithFileNameGeneric(string imagePath, int id, string suffixImageName, string suffixLanguage, string suffixImageSize, string fileExtension)
    {
        return $@"{imagePath}\{id}{suffixImageName}{suffixLanguage}{suffixImageSize}.{fileExtension}";
    }

    public static string ComposeImageFileNameForDatabaseGeneric(int id, string suffixImageName, string suffixLanguage, string imageExtension)
    {
        return $@"{id}{suffixImageName}{suffixLanguage}.{imageExtension}";
    }

    /// <summary>
    /// Builds the URL the same way as ComposeImageUrlGeneric, but without a size suffix.
    /// </summary>
    public static string ComposeFileUrlGeneric(string? valueFromDatabase, string fileServer, string fileRouteTemplate)
    {
        if (string.IsNullOrWhiteSpace(valueFromDatabase))
        {
            return string.Empty;
        }

        var relativeDir = Path.GetDirectoryName(valueFromDatabase)?.Replace("\\", "/");
        var fileNameWithoutExtension = Path.GetFileNameWithoutExtension(valueFromDatabase);
        var fileExtension = Path.GetExtension(valueFromDatabase);
        var fileName = $"{fileNameWithoutExtension}{fileExtension}";

        return $@"{fileServer}{fileRouteTemplate}/{relativeDir}/{fileName}";
    }

    public static string ComposeFileNameForDatabaseGeneric(int id, string suffixFileName, string suffixLanguage, string fileExtension)
    {
        return $@"{id}{suffixFileName}{suffixLanguage}.{fileExtension}";
    }

    /// <summary>
    /// Turns forward slashes in the stored value into backslashes and joins the result under
    /// rootPath. Blank input gives an empty string.
    /// </summary>
    public static string ComposeFilePathGeneric(string? valueFromDatabase, string rootPath)
    {
        if (string.IsNullOrWhiteSpace(valueFromDatabase))
        {
            return string.Empty;
        }

        var fileNameWithoutExtension = Path.GetFileNameWithoutExtension(valueFromDatabase);
        var relativeDir = Path.GetDirectoryName(valueFromDatabase)?.Replace("/", "\\");
        var fileExtension = Path.GetExtension(valueFromDatabase);
        var fileName = $"{fileNameWithoutExtension}{fileExtension}";

        return $@"{rootPath}\{relativeDir}\{fileName}";
    }

    public static string ComposeTicketTemplatePathUrlGeneric(string filePath, string fileName, string fileExtension)
    {
        return $@"{filePath}\{fileName}.{fileExtension}";
    }
}

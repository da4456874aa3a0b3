namespace Prirerix.Common.Extensions;

using System;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;

/// <summary>
/// String helpers for paths and data URLs.
/// </summary>
public static class StringExtensions
{
    /// <summary>
    /// Appends "/" unless the string already ends with one.
    /// </summary>
    public static string AppendSlashIfMissing(this string value)
    {
        return value.EndsWith("/") ? value : value + "/";
    }

    /// <summary>
    /// Maps an image extension ("jpg", ".png", "jpeg" ...) to its format, or null when unknown.
    /// </summary>
    public static ImageFormat ParseImageFormat(this string extension)
    {
        switch (extension?.TrimStart('.').ToLowerInvariant())
        {
            case "jpg":
            case "jpeg":
                return ImageFormat.Jpeg;
            case "png":
                return ImageFormat.Png;
            case "gif":
                return ImageFormat.Gif;
            case "bmp":
                return ImageFormat.Bmp;
            case "tif":
            case "tiff":
                return ImageFormat.Tiff;
            case "ico":
            case "x-icon":
                return ImageFormat.Icon;
            default:
                return null;
        }
    }

    /// <summary>
    /// Splits "data:image/&lt;extension&gt;;base64,&lt;data&gt;" into (extension, base64 data).
    /// </summary>
    public static Tuple<string, string> GetImage(this string dataUrl)
    {
        return Split(dataUrl, @"data:image/(?<extension>.+?);base64,(?<data>.+)");
    }

    /// <summary>
    /// Splits "data:application/&lt;extension&gt;;base64,&lt;data&gt;" (or text/...) into (extension, base64 data).
    /// </summary>
    public static Tuple<string, string> GetFile(this string dataUrl)
    {
        return Split(dataUrl, "data:(application|text)/(?<extension>.+?);base64,(?<data>.+)");
    }

    private static Tuple<string, string> Split(string dataUrl, string pattern)
    {
        var match = Regex.Match(dataUrl, pattern);
        return Tuple.Create(match.Groups["extension"].Value, match.Groups["data"].Value);
    }
}

/*
 * Gives a zone a seat drawing offset chosen by its orientation, and builds image locations keyed
 * by the zone Id. These locations are the file-system path, the database-relative path, a delete
 * search pattern and an image URL. Path work is delegated to ResourceAccessor's generic helpers.
 * The database form and the URL both start from the same relative value: the Id as a directory
 * followed by the generated file name. Each method except the offset throws a plain Exception when
 * the zone is null.
 */
using System;
using Prirerix.Common.StaticResource;
using Prirerix.Common.Utilities.Structs;
using Prirerix.Common.Extensions;

namespace Prirerix.Common.Model.Extensions
{
    public static class ZoneExtensions
    {
        /// <summary>
        /// Orientation 0 gives (20, 80), orientation 3 gives (40, 20), and any other value falls to
        /// (20, 20).
        /// </summary>
        public static Point<int> GetSeatCoordinatesOffset(this Zone zone)
        {
            Point<int> result = new Point<int>();
            switch (zone.Orientation)
            {
                case 0:
                    result.X = 20;
                    result.Y = 80;
                    break;
                case 3:
                    result.X = 40;
                    result.Y = 20;
                    break;
                default:
                    result.X = 20;
                    result.Y = 20;
                    break;
            }

            return result;
        }

        public static string ComposeImagePathWithFileName(this Zone zone, string suffixImageName, string imageExtension, string imageRootPath)
        {
            if (zone == null)
            {
                throw new Exception("Zone is null");
            }

            // The directory comes from ComposeImagePath, so a null or empty root path throws there
            // before any file name is built.
            return ResourceAccessor.ComposeImagePathWithFileNameGeneric(
                zone.ComposeImagePath(imageRootPath),
                zone.Id,
                suffixImageName,
                "",
                "",
                imageExtension);
        }

        public static string ComposeImagePathForDatabase(this Zone zone, string suffixImageName, string imageExtension)
        {
            if (zone == null)
            {
                throw new Exception("Zone is null");
            }

            // For zone 12 the result is the text "12", with a trailing slash added by
            // AppendSlashIfMissing when absent, followed by the generated file name.
            string directory = zone.Id.ToString();
            string fileName = ResourceAccessor.ComposeImageFileNameForDatabaseGeneric(zone.Id, suffixImageName, "", imageExtension);

            return directory.Replace("\\", "/").AppendSlashIfMissing() + fileName;
        }

        public static string ComposeSearchPatternToDeleteImageFiles(this Zone zone)
        {
            if (zone == null)
            {
                throw new Exception("Zone is null");
            }

            // Produces a wildcard such as "12*" for zone 12, matching file names that begin with
            // the Id.
            return $"{zone.Id}*";
        }

        public static string ComposeImagePath(this Zone zone, string imageRootPath)
        {
            if (zone == null)
            {
                throw new Exception("Zone Map is null.");
            }

            if (string.IsNullOrEmpty(imageRootPath))
            {
                throw new Exception("ImageRootPath is null or empty.");
            }

            return ResourceAccessor.ComposeImagePathGeneric(
                zone.Id,
                imageRootPath);
        }

        public static string ComposeImageUrl(this Zone zone, string suffixImageName, string imageExtension, string imageServerUrl, string imgRouteTemplate)
        {
            if (zone == null)
            {
                throw new Exception("Zone is null");
            }

            // The URL is built from the same relative path that ComposeImagePathForDatabase
            // returns, recomputed from the Id rather than read from a stored image value.
            string directory = zone.Id.ToString();
            string fileName = ResourceAccessor.ComposeImageFileNameForDatabaseGeneric(zone.Id, suffixImageName, "", imageExtension);

            return ResourceAccessor.ComposeImageUrlGeneric(
                directory.Replace("\\", "/").AppendSlashIfMissing() + fileName,
                "",
                imageServerUrl,
                imgRouteTemplate);
        }
    }
}

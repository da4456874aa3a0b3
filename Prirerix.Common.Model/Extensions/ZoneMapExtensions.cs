/*
 * Builds image locations for a zone map keyed by its Id, in the same way as the zone helpers: a
 * file-system path, a database-relative path, a delete search pattern and a URL. Every method
 * throws a plain Exception when the map is null. The path builder also rejects an empty root, and
 * the URL builder rejects an empty server URL or route template.
 */
using System;
using Prirerix.Common.StaticResource;
using Prirerix.Common.Extensions;

namespace Prirerix.Common.Model.Extensions
{
    public static class ZoneMapExtensions
    {
        public static string ComposeImagePathWithFileName(this ZoneMap zoneMap, string suffixImageName, string imageExtension, string imageRootPath)
        {
            if (zoneMap == null)
            {
                throw new Exception("ZoneMap is null");
            }

            // The root is validated inside ComposeImagePath, so an empty root throws before the
            // file name is assembled.
            return ResourceAccessor.ComposeImagePathWithFileNameGeneric(
                zoneMap.ComposeImagePath(imageRootPath),
                zoneMap.Id, 
                suffixImageName, 
                "", 
                "",
                imageExtension);
        }

        public static string ComposeImagePathForDatabase(this ZoneMap zoneMap, string suffixImageName, string imageExtension)
        {
            if (zoneMap == null)
            {
                throw new Exception("ZoneMap is null");
            }

            // For map 7 this yields "7" with a trailing slash added when missing, then the
            // generated file name.
            string directory = zoneMap.Id.ToString();
            string fileName = ResourceAccessor.ComposeImageFileNameForDatabaseGeneric(zoneMap.Id, suffixImageName, "", imageExtension);

            return directory.Replace("\\", "/").AppendSlashIfMissing() + fileName;
        }

        public static string ComposeSearchPatternToDeleteImageFiles(this ZoneMap zoneMap)
        {
            if (zoneMap == null)
            {
                throw new Exception("ZoneMap is null");
            }

            // Yields a pattern such as "7*" for map 7, matching file names that start with the Id.
            return $"{zoneMap.Id}*";
        }

        public static string ComposeImagePath(this ZoneMap zoneMap, string imageRootPath)
        {
            if (zoneMap == null)
            {
                throw new Exception("Zone Map is null.");
            }

            if (string.IsNullOrEmpty(imageRootPath))
            {
                throw new Exception("ImageRootPath is null or empty.");
            }

            return ResourceAccessor.ComposeImagePathGeneric(
                zoneMap.Id,
                imageRootPath);
        }

        public static string ComposeImageUrl(this ZoneMap zoneMap, string urlImageServer, string imageRouteTemplate)
        {
            if (zoneMap == null)
            {
                throw new Exception("Zone map is null");
            }

            if (string.IsNullOrEmpty(urlImageServer))
            {
                throw new Exception("UrlImageServer is null or empty.");
            }

            if (string.IsNullOrEmpty(imageRouteTemplate))
            {
                throw new Exception("ImageRouteTemplate is null or empty.");
            }

            // Unlike the zone version, this uses the Image value stored on the map instead of
            // recomputing a path from the Id.
            return ResourceAccessor.ComposeImageUrlGeneric(
                zoneMap.Image,
                "",
                urlImageServer,
                imageRouteTemplate);
        }
    }
}

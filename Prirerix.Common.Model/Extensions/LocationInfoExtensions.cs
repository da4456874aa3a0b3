/*
 * Works out where a location's banner and logo images live: display URLs, relative paths to store
 * in the database, file-name patterns for deleting old files, and full file paths for saving. Each
 * method throws a plain Exception when the LocationInfo is null and leaves the detailed formatting
 * to ResourceAccessor helpers. The name-based methods tag the file with the location id, a "_ban"
 * or "_logo" marker and a language suffix taken from LanguageId, so the database path, the delete
 * pattern and the saved file for one language share the same id, marker and suffix. The URL
 * methods instead start from the BannerImage or LogoImage value already held on the record.
 */
using System;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Enumerations.Extensions;
using Prirerix.Common.Extensions;
using Prirerix.Common.Model;
using Prirerix.Common.StaticResource;

namespace Prirerix.Common.Model.Extensions
{
    public static class LocationInfoExtensions
    {
        /// <summary>
        /// Markers placed right after the location id in file names and delete patterns, which
        /// keeps the banner and logo files of the same location and language apart.
        /// </summary>
        private const string SuffixBannerImageName = "_ban";
        private const string SuffixLogoImageName = "_logo";

        /// <summary>
        /// Builds the URL from the BannerImage value already on the record, not from the id;
        /// suffixImageSize is passed to the helper unchanged.
        /// </summary>
        public static string ComposeBannerImageUrl(this LocationInfo locationInfo, string suffixImageSize, string imageServerUrl, string imgRouteTemplate)
        {
            if (locationInfo == null)
            {
                throw new Exception("Location info is null");
            }
            return (ResourceAccessor.ComposeImageUrlGeneric(locationInfo.BannerImage, suffixImageSize, imageServerUrl, imgRouteTemplate));
        }

        /// <summary>
        /// Logo counterpart of ComposeBannerImageUrl, built from the LogoImage value.
        /// </summary>
        public static string ComposeLogoImageUrl(this LocationInfo locationInfo, string suffixImageSize, string imageServerUrl, string imgRouteTemplate)
        {
            if (locationInfo == null)
            {
                throw new Exception("Location info is null");
            }
            return (ResourceAccessor.ComposeImageUrlGeneric(locationInfo.LogoImage, suffixImageSize, imageServerUrl, imgRouteTemplate));
        }

        /// <summary>
        /// The database path is a folder named after the location id plus a file name from
        /// ResourceAccessor. For example, LocationId 7484 gives the folder part "7484/", followed
        /// by whatever the helper builds from 7484, "_ban", the language suffix and the extension.
        /// </summary>
        public static string ComposeBannerImagePathForDatabase(this LocationInfo locationInfo, string imageExtension)
        {
            if (locationInfo == null)
            {
                throw new Exception("Location info is null");
            }

            // "_0" stands for LanguageEnum.Unknown, so images without a language still get a fixed
            // file-name slot next to the language-specific ones.
            var suffixIsoCode = "_0";
            LanguageEnum languageId = (LanguageEnum)locationInfo.LanguageId;
            // Only a known language gets its ISO code. LanguageEnum.Unknown keeps the fixed
            // suffix, so each language has its own file-name slot.
            if (languageId != LanguageEnum.Unknown)
            {
                suffixIsoCode = "_" + languageId.ToIsoCodeLanguage();
            }

            var relativeParentPath = locationInfo.LocationId.ToString();
            var fileName = ResourceAccessor.ComposeImageFileNameForDatabaseGeneric(locationInfo.LocationId, SuffixBannerImageName, suffixIsoCode, imageExtension);

            // Backslashes become forward slashes and a slash is ensured before the file name, so
            // the stored value separates folder and file name with a forward slash.
            return (relativeParentPath.Replace("\\", "/").AppendSlashIfMissing() + fileName);
        }

        public static string ComposeLogoImagePathForDatabase(this LocationInfo locationInfo, string imageExtension)
        {
            if (locationInfo == null)
            {
                throw new Exception("Location info is null");
            }

            var suffixIsoCode = "_0";
            LanguageEnum languageId = (LanguageEnum)locationInfo.LanguageId;
            if (languageId != LanguageEnum.Unknown)
            {
                suffixIsoCode = "_" + languageId.ToIsoCodeLanguage();
            }

            var relativeParentPath = locationInfo.LocationId.ToString();
            var fileName = ResourceAccessor.ComposeImageFileNameForDatabaseGeneric(locationInfo.LocationId, SuffixLogoImageName, suffixIsoCode, imageExtension);

            return (relativeParentPath.Replace("\\", "/").AppendSlashIfMissing() + fileName);
        }

        /// <summary>
        /// Builds a bare file-name pattern with no folder: location id, "_ban", the language
        /// suffix, then *. It matches every file of this location and language, whatever follows
        /// that prefix. Files of other languages are not matched, and neither are the "_0" files
        /// unless the language is Unknown.
        /// </summary>
        public static string ComposeSearchPatternToDeleteBannerFiles(this LocationInfo locationInfo)
        {
            if (locationInfo == null)
            {
                throw new Exception("LocationInfo is null");
            }

            var suffixIsoCode = "_0";
            LanguageEnum languageId = (LanguageEnum)locationInfo.LanguageId;
            if (languageId != LanguageEnum.Unknown)
            {
                suffixIsoCode = "_" + languageId.ToIsoCodeLanguage();
            }
            // example: 7484_ban_de.{jpg|png}
            return (locationInfo.LocationId.ToString() + SuffixBannerImageName + suffixIsoCode + "*");
        }

        /// <summary>
        /// Logo counterpart of ComposeSearchPatternToDeleteBannerFiles, using "_logo" as the
        /// marker.
        /// </summary>
        public static string ComposeSearchPatternToDeleteLogoFiles(this LocationInfo locationInfo)
        {
            if (locationInfo == null)
            {
                throw new Exception("LocationInfo is null");
            }

            var suffixIsoCode = "_0";
            LanguageEnum languageId = (LanguageEnum)locationInfo.LanguageId;
            if (languageId != LanguageEnum.Unknown)
            {
                suffixIsoCode = "_" + languageId.ToIsoCodeLanguage();
            }
            // example: 1234_logo_de.{jpg|png}
            return (locationInfo.LocationId.ToString() + SuffixLogoImageName + suffixIsoCode + "*");
        }

        /// <summary>
        /// Joins the folder from location.ComposeBannerImagePath(imageRoutePath) with a file name
        /// built from the location id, "_ban", the language suffix, suffixImageSize and
        /// imageExtension, so the saved files differ by language and by size.
        /// </summary>
        public static string ComposeBannerImagePathWithFileName(this LocationInfo locationInfo, Location location, string suffixImageSize, string imageExtension, string imageRoutePath)
        {
            if (locationInfo == null)
            {
                throw new Exception("LocationInfo is null");
            }

            var suffixIsoCode = "_0";
            LanguageEnum languageId = (LanguageEnum)locationInfo.LanguageId;
            if (languageId != LanguageEnum.Unknown)
            {
                suffixIsoCode = "_" + languageId.ToIsoCodeLanguage();
            }

            return (ResourceAccessor.ComposeImagePathWithFileNameGeneric(location.ComposeBannerImagePath(imageRoutePath), locationInfo.LocationId, SuffixBannerImageName, suffixIsoCode, suffixImageSize, imageExtension));
        }

        /// <summary>
        /// Logo counterpart of ComposeBannerImagePathWithFileName, using
        /// location.ComposeLogoImagePath and "_logo".
        /// </summary>
        public static string ComposeLogoImagePathWithFileName(this LocationInfo locationInfo, Location location, string suffixImageSize, string imageExtension, string imageRoutePath)
        {
            if (locationInfo == null)
            {
                throw new Exception("LocationInfo is null");
            }

            var suffixIsoCode = "_0";
            LanguageEnum languageId = (LanguageEnum)locationInfo.LanguageId;
            if (languageId != LanguageEnum.Unknown)
            {
                suffixIsoCode = "_" + languageId.ToIsoCodeLanguage();
            }

            return (ResourceAccessor.ComposeImagePathWithFileNameGeneric(location.ComposeLogoImagePath(imageRoutePath), locationInfo.LocationId, SuffixLogoImageName, suffixIsoCode, suffixImageSize, imageExtension));
        }
    }
}

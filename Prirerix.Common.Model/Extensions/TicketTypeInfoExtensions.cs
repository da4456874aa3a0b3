/*
 * Works on the language-specific TicketTypeInfo of a ticket type: copies its texts and settings,
 * builds URLs for its image and its additional file, and builds image paths and delete patterns.
 * Image file names use the ticket type id and a language suffix ("_" plus the ISO code of
 * LanguageId, or "_0" for Unknown), so each language has its own image. Folders come from the
 * owning TicketType through its creation date and id. File URLs and paths instead start from the
 * AdditionalFile value held on the record.
 */
using System;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Enumerations.Extensions;
using Prirerix.Common.Extensions;
using Prirerix.Common.Model;
using Prirerix.Common.StaticResource;

namespace Prirerix.Common.Model.Extensions
{
    public static class TicketTypeInfoExtensions
    {
        private const string SuffixFileName = "_file";

        /// <summary>
        /// Copies the content fields only. TicketTypeId is not touched, so the target stays
        /// attached to its own ticket type. LanguageId is copied, which changes the suffix the path
        /// methods compute for the target.
        /// </summary>
        public static void Copy(this TicketTypeInfo toTicketTypeInfo, TicketTypeInfo fromTicketTypeInfo)
        {
            toTicketTypeInfo.Name = fromTicketTypeInfo.Name;
            toTicketTypeInfo.ModifiedDate = fromTicketTypeInfo.ModifiedDate;
            toTicketTypeInfo.Deleted = fromTicketTypeInfo.Deleted;
            toTicketTypeInfo.Image = fromTicketTypeInfo.Image;
            toTicketTypeInfo.Description = fromTicketTypeInfo.Description;
            toTicketTypeInfo.AlternateImageUrl = fromTicketTypeInfo.AlternateImageUrl;
            toTicketTypeInfo.Customtext1 = fromTicketTypeInfo.Customtext1;
            toTicketTypeInfo.Customtext1Mandatory = fromTicketTypeInfo.Customtext1Mandatory;
            toTicketTypeInfo.Customtext2 = fromTicketTypeInfo.Customtext2;
            toTicketTypeInfo.Customtext2Mandatory = fromTicketTypeInfo.Customtext2Mandatory;
            toTicketTypeInfo.Customtext3 = fromTicketTypeInfo.Customtext3;
            toTicketTypeInfo.Customtext4 = fromTicketTypeInfo.Customtext4;
            toTicketTypeInfo.AdditionalFile = fromTicketTypeInfo.AdditionalFile;
            toTicketTypeInfo.LanguageId = fromTicketTypeInfo.LanguageId;
            toTicketTypeInfo.EmailSubject = fromTicketTypeInfo.EmailSubject;
            toTicketTypeInfo.SenderName = fromTicketTypeInfo.SenderName;
        }


        /// <summary>
        /// The URL rests on the Image value held on the record, and both the server and the route
        /// template must be non-empty.
        /// </summary>
        public static string ComposeImageUrl(this TicketTypeInfo ticketTypeInfo, string urlImageServer, string imageRouteTemplate)
        {
            if (ticketTypeInfo == null)
            {
                throw new Exception("Event is null");
            }

            if (string.IsNullOrEmpty(urlImageServer))
            {
                throw new Exception("UrlImageServer is null or empty.");
            }
            if (string.IsNullOrEmpty(imageRouteTemplate))
            {
                throw new Exception("ImageRouteTemplate is null or empty.");
            }
            return (ResourceAccessor.ComposeImageUrlGeneric(ticketTypeInfo.Image, "", urlImageServer, imageRouteTemplate));
        }

        /// <summary>
        /// The folder comes from TicketTypeExtensions.ComposeImagePath, which throws when
        /// ticketType is null or imageRootPath is empty. The file name is built from
        /// ticketTypeInfo.TicketTypeId, an empty name marker, the language suffix, suffixImageSize
        /// and imageExtension.
        /// </summary>
        public static string ComposeImagePathWithFileName(this TicketTypeInfo ticketTypeInfo, TicketType ticketType, string suffixImageSize, string imageExtension, string imageRootPath)
        {
            if (ticketTypeInfo == null)
            {
                throw new Exception("TicketTypeInfo is null");
            }
            var imagePath = TicketTypeExtensions.ComposeImagePath(ticketType, imageRootPath);

            var suffixIsoCode = "_0";
            LanguageEnum languageId = (LanguageEnum)ticketTypeInfo.LanguageId;
            if (languageId != LanguageEnum.Unknown)
            {
                suffixIsoCode = "_" + languageId.ToIsoCodeLanguage();
            }

            return (ResourceAccessor.ComposeImagePathWithFileNameGeneric(imagePath, ticketTypeInfo.TicketTypeId, "", suffixIsoCode, suffixImageSize, imageExtension));
        }

        /// <summary>
        /// Unlike ComposeImagePathWithFileName, both the folder and the file name here come from
        /// ticketType.Id, and the creation date (or today) chooses the folder. The result uses
        /// forward slashes.
        /// </summary>
        public static string ComposeImagePathForDatabase(this TicketTypeInfo ticketTypeInfo, TicketType ticketType, string imageExtension)
        {
            if (ticketTypeInfo == null)
            {
                throw new Exception("TicketTypeInfo is null");
            }

            var suffixIsoCode = "_0";
            LanguageEnum languageId = (LanguageEnum)ticketTypeInfo.LanguageId;
            if (languageId != LanguageEnum.Unknown)
            {
                suffixIsoCode = "_" + languageId.ToIsoCodeLanguage();
            }

            // example: Image/90/1234/1234_0_de.{jpg|png}
            var relativeParentPath = ResourceAccessor.ComposeImageRelativePathGeneric((ticketType.DateCreated ?? DateTime.Today), ticketType.Id);
            var fileName = ResourceAccessor.ComposeImageFileNameForDatabaseGeneric(ticketType.Id, "", suffixIsoCode, imageExtension);

            return (relativeParentPath.Replace("\\", "/").AppendSlashIfMissing() + fileName);
        }

        /// <summary>
        /// The pattern is TicketTypeId, the language suffix and *, with no folder, so it covers
        /// every file of this ticket type and language whatever follows the prefix.
        /// </summary>
        public static string ComposeSearchPatternToDeleteImageFiles(this TicketTypeInfo ticketTypeInfo)
        {
            if (ticketTypeInfo == null)
            {
                throw new Exception("TicketTypeInfo is null");
            }

            var suffixIsoCode = "_0";
            LanguageEnum languageId = (LanguageEnum)ticketTypeInfo.LanguageId;
            if (languageId != LanguageEnum.Unknown)
            {
                suffixIsoCode = "_" + languageId.ToIsoCodeLanguage();
            }

            // example: 1234_0_de.{jpg|png}
            return (ticketTypeInfo.TicketTypeId.ToString() + suffixIsoCode + "*");
        }

        /// <summary>
        /// Works from the AdditionalFile value on the record, with no language handling.
        /// ComposeFilePathFromDBValue turns the same value into a file path under imageRootPath.
        /// </summary>
        public static string ComposeFileUrl(this TicketTypeInfo ticketTypeInfo, string fileServer, string fileRouteTemplate)
        {
            if (ticketTypeInfo == null)
            {
                throw new Exception("Event is null");
            }
            return (ResourceAccessor.ComposeFileUrlGeneric(ticketTypeInfo.AdditionalFile, fileServer, fileRouteTemplate));
        }

        public static string ComposeFilePathFromDBValue(this TicketTypeInfo ticketTypeInfo, string imageRootPath)
        {
            if (ticketTypeInfo == null)
            {
                throw new Exception("Event is null");
            }
            return (ResourceAccessor.ComposeFilePathGeneric(ticketTypeInfo.AdditionalFile, imageRootPath));
        }
    }
}

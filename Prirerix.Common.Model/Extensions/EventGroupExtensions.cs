/*
 * Builds the URL, file-system path, stored relative path and deletion search pattern for an event
 * group's banner image. File names and the delete pattern are built from the group id, the "_egp"
 * suffix and a fixed "_de" segment. Folders are built from CreatedDate and the id, and unlike
 * events, no fallback to today applies to the date. Every method throws a plain Exception when the
 * group is null.
 */
using System;
using Prirerix.Common.StaticResource;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Extensions;

namespace Prirerix.Common.Model.Extensions
{
    public static class EventGroupExtensions
    {
        /// <summary>
        /// Marks event-group files apart from other kinds. Changing it leaves files already saved
        /// under the old suffix outside the delete pattern, since the pattern includes this suffix.
        /// </summary>
        private const string SuffixImageName = "_egp";

        public static string ComposeBannerImageUrl(this EventGroup eventGroup, string suffixImageSize, string imageServer, string imgRouteTemplate)
        {
            if (eventGroup == null)
            {
                throw new Exception("EventGroup is null");
            }
            // The URL comes from the stored BannerImagePath, not from the id and date, so it
            // reflects whatever path was saved.
            return StaticResource.ResourceAccessor.ComposeImageUrlGeneric(eventGroup.BannerImagePath, suffixImageSize, imageServer, imgRouteTemplate);
        }

        public static string ComposeBannerImagePath(this EventGroup eventGroup, string imageRootPath)
        {
            if (eventGroup == null)
            {
                throw new Exception("EventGroup is null");
            }
            return ResourceAccessor.ComposeImagePathGeneric(eventGroup.CreatedDate, eventGroup.Id, imageRootPath);
        }

        public static string ComposeBannerImagePathWithFileName(this EventGroup eventGroup, string suffixImageSize, string imageExtension, string imageRootPath)
        {
            if (eventGroup == null)
            {
                throw new Exception("EventGroup is null");
            }
            // The folder comes from ComposeBannerImagePath; the file name is built from the id,
            // the suffix, the "_de" segment, the size suffix and the extension.
            return ResourceAccessor.ComposeImagePathWithFileNameGeneric(eventGroup.ComposeBannerImagePath(imageRootPath),
                eventGroup.Id, SuffixImageName, "_de", suffixImageSize, imageExtension);
        }

        public static string ComposeBannerImagePathForDatabase(this EventGroup eventGroup, string imageExtension)
        {
            if (eventGroup == null)
            {
                throw new Exception("EventGroup is null");
            }
            string relativePath = ResourceAccessor.ComposeImageRelativePathGeneric(eventGroup.CreatedDate, eventGroup.Id);
            string fileName = ResourceAccessor.ComposeImageFileNameForDatabaseGeneric(eventGroup.Id, SuffixImageName, "_de", imageExtension);
            // Backslashes become forward slashes before the file name is appended, so the stored
            // value uses forward slashes whatever separator the relative-path helper returns.
            return relativePath.Replace("\\", "/").AppendSlashIfMissing() + fileName;
        }
        
        public static string ComposeSearchPatternToDeleteFiles(this EventGroup eventGroup)
        {
            if (eventGroup == null)
            {
                throw new Exception("EventGroup is null");
            }
            // Example: Id 42 gives "42_egp_de*", matching any file name that starts with that id,
            // suffix and segment.
            return eventGroup.Id.ToString() + SuffixImageName + String.Format("{0}*", "_de");
        }
    }
}

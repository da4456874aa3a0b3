/*
 * Copies event-info fields and handles each per-language asset of an event: banner, flyer and
 * listing images and a terms-of-service file. For each asset it builds the public URL, the
 * file-system path with file name, the relative path stored in the database and a search pattern
 * for deleting its files. File names combine the event id, a kind suffix and a language segment:
 * "_0" when LanguageId is Unknown, otherwise "_" plus the language's ISO code. Folders come from
 * the Event path methods, or from the event's creation date (falling back to today) and the event
 * id. URL methods instead use the asset property's stored value.
 */
using System;
using System.Text;
using Prirerix.Common.StaticResource;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Enumerations.Extensions;
using Prirerix.Common.Extensions;
using System.Web;

namespace Prirerix.Common.Model.Extensions
{
    public static class EventInfoExtensions
    {
        /// <summary>
        /// These kind suffixes keep the four asset types apart inside the shared event folder. Each
        /// kind's name and delete-pattern methods use the same constant, so changing one leaves
        /// existing files unmatched by its pattern.
        /// </summary>
        private const string SuffixBannerImageName = "_ban";
        private const string SuffixFlyerImageName = "_fly";
        private const string SuffixListingImageName = "_lst";
        private const string SuffixTermsOfService = "_terms";

        /// <summary>
        /// Copies text, media and key fields onto toEventInfo, EventId and LanguageId included, so
        /// the copy belongs to the same event and language as the source. Both arguments must be
        /// non-null.
        /// </summary>
        public static void Copy(this EventInfo toEventInfo, EventInfo fromEventInfo)
        {
            toEventInfo.Name = fromEventInfo.Name;
            toEventInfo.OrganizerNameOnTickets = fromEventInfo.OrganizerNameOnTickets;
            toEventInfo.ShortDescription = fromEventInfo.ShortDescription;
            toEventInfo.ImportantNotes = fromEventInfo.ImportantNotes;
            toEventInfo.LongDescription = fromEventInfo.LongDescription;
            toEventInfo.Artists = fromEventInfo.Artists;
            toEventInfo.Url = fromEventInfo.Url;
            toEventInfo.City = fromEventInfo.City;
            toEventInfo.Location = fromEventInfo.Location;
            toEventInfo.ZipCode = fromEventInfo.ZipCode;
            toEventInfo.Address = fromEventInfo.Address;
            toEventInfo.BannerImage = fromEventInfo.BannerImage;
            toEventInfo.FlyerImage = fromEventInfo.FlyerImage;
            toEventInfo.ListingImage = fromEventInfo.ListingImage;
            toEventInfo.OrganizerRemark = fromEventInfo.OrganizerRemark;
            toEventInfo.NotesForPointOfSales = fromEventInfo.NotesForPointOfSales;
            toEventInfo.GoogleMapLink = fromEventInfo.GoogleMapLink;
            toEventInfo.EventId = fromEventInfo.EventId;
            toEventInfo.DateModified = fromEventInfo.DateModified;
            toEventInfo.DateCreated = fromEventInfo.DateCreated;
            toEventInfo.LanguageId = fromEventInfo.LanguageId;
        }

        public static string ComposeBannerImageUrl(this EventInfo eventInfo, string suffixImageSize, string imageServerUrl, string imgRouteTemplate)
        {
            if (eventInfo == null)
            {
                throw new Exception("Event is null");
            }
            return StaticResource.ResourceAccessor.ComposeImageUrlGeneric(eventInfo.BannerImage, suffixImageSize, imageServerUrl, imgRouteTemplate);
        }

        public static string ComposeBannerImagePathWithFileName(this EventInfo eventInfo, Event theEvent, string suffixImageSize, string imageExtension, string imageRoutePath)
        {
            if (eventInfo == null)
            {
                throw new Exception("EventInfo is null");
            }
            // Language segment: an Unknown language gives "_0", and any other value gives "_"
            // followed by ToIsoCodeLanguage of that language. The same rule is repeated in every
            // name and pattern method below, so they agree.
            StringBuilder result = new StringBuilder("_0");
            if ((LanguageEnum)eventInfo.LanguageId != LanguageEnum.Unknown)
            {
                result = new StringBuilder("_" + ((LanguageEnum)eventInfo.LanguageId).ToIsoCodeLanguage());
            }
            // The folder comes from theEvent, which must be non-null, while the file name uses
            // eventInfo.EventId. If they refer to different events, the folder and the name
            // disagree.
            return ResourceAccessor.ComposeImagePathWithFileNameGeneric(theEvent.ComposeBannerImagePath(imageRoutePath), eventInfo.EventId,
                SuffixBannerImageName, result.ToString(), suffixImageSize, imageExtension);
        }

        public static string ComposeBannerImagePathForDatabase(this EventInfo eventInfo, string imageExtension)
        {
            if (eventInfo == null)
            {
                throw new Exception("EventInfo is null");
            }
            StringBuilder result = new StringBuilder("_0");
            if ((LanguageEnum)eventInfo.LanguageId != LanguageEnum.Unknown)
            {
                result = new StringBuilder("_" + ((LanguageEnum)eventInfo.LanguageId).ToIsoCodeLanguage());
            }
            // Reads eventInfo.Event, so that property must be loaded or this throws. A null
            // DateCreated falls back to today, the same fallback the Event path methods use.
            string relativePath = ResourceAccessor.ComposeImageRelativePathGeneric(eventInfo.Event.DateCreated ?? DateTime.Today, eventInfo.EventId);
            string fileName = ResourceAccessor.ComposeImageFileNameForDatabaseGeneric(eventInfo.EventId, SuffixBannerImageName, result.ToString(), imageExtension);
            // Separators are normalised to forward slashes, so the stored path takes the same form
            // whatever the relative-path helper returns.
            return relativePath.Replace("\\", "/").AppendSlashIfMissing() + fileName;
        }

        public static string ComposeSearchPatternToDeleteBannerFiles(this EventInfo eventInfo)
        {
            if (eventInfo == null)
            {
                throw new Exception("EventInfo is null");
            }
            StringBuilder result = new StringBuilder("_0");
            if ((LanguageEnum)eventInfo.LanguageId != LanguageEnum.Unknown)
            {
                result = new StringBuilder("_" + ((LanguageEnum)eventInfo.LanguageId).ToIsoCodeLanguage());
            }
            // Example: EventId 7 with an Unknown language gives "7_ban_0*", matching any file name
            // that continues after that prefix.
            return eventInfo.EventId.ToString() + SuffixBannerImageName + String.Format("{0}*", result);
        }

        public static string ComposeFlyerImageUrl(this EventInfo eventInfo, string suffixImageSize, string imageServerUrl, string imgRouteTemplate)
        {
            if (eventInfo == null)
            {
                throw new Exception("Event is null");
            }
            // The URL is built from the stored FlyerImage value, not recomputed from the event id
            // and date.
            return StaticResource.ResourceAccessor.ComposeImageUrlGeneric(eventInfo.FlyerImage, suffixImageSize, imageServerUrl, imgRouteTemplate);
        }

        public static string ComposeFlyerImagePathWithFileName(this EventInfo eventInfo, Event theEvent, string suffixImageSize, string imageExtension, string imageRoutePath)
        {
            if (eventInfo == null)
            {
                throw new Exception("EventInfo is null");
            }
            StringBuilder result = new StringBuilder("_0");
            if ((LanguageEnum)eventInfo.LanguageId != LanguageEnum.Unknown)
            {
                result = new StringBuilder("_" + ((LanguageEnum)eventInfo.LanguageId).ToIsoCodeLanguage());
            }
            return ResourceAccessor.ComposeImagePathWithFileNameGeneric(theEvent.ComposeFlyerImagePath(imageRoutePath), eventInfo.EventId,
                SuffixFlyerImageName, result.ToString(), suffixImageSize, imageExtension);
        }

        public static string ComposeFlyerImagePathForDatabase(this EventInfo eventInfo,
            string imageExtension)
         {
            if (eventInfo == null)
            {
                throw new Exception("EventInfo is null");
            }
            StringBuilder result = new StringBuilder("_0");
            if ((LanguageEnum)eventInfo.LanguageId != LanguageEnum.Unknown)
            {
                result = new StringBuilder("_" + ((LanguageEnum)eventInfo.LanguageId).ToIsoCodeLanguage());
            }

            // Same folder and date fallback as the banner variant; only the kind suffix differs.
            string relativePath = ResourceAccessor.ComposeImageRelativePathGeneric(eventInfo.Event.DateCreated ?? DateTime.Today, eventInfo.EventId);
            string fileName = ResourceAccessor.ComposeImageFileNameForDatabaseGeneric(eventInfo.EventId, SuffixFlyerImageName, result.ToString(), imageExtension);
            return relativePath.Replace("\\", "/").AppendSlashIfMissing() + fileName;
        }

        public static string ComposeSearchPatternToDeleteFlyerFiles(this EventInfo eventInfo)
        {
            if (eventInfo == null)
            {
                throw new Exception("EventInfo is null");
            }
            StringBuilder result = new StringBuilder("_0");
            if ((LanguageEnum)eventInfo.LanguageId != LanguageEnum.Unknown)
            {
                result = new StringBuilder("_" + ((LanguageEnum)eventInfo.LanguageId).ToIsoCodeLanguage());
            }
            // Example: EventId 7 with an Unknown language gives "7_fly_0*".
            return eventInfo.EventId.ToString() + SuffixFlyerImageName + String.Format("{0}*", result);
        }

        public static string ComposeListingImageUrl(this EventInfo eventInfo, string suffixImageSize, string imageServerUrl, string imgRouteTemplate)
        {
            if (eventInfo == null)
            {
                throw new Exception("Event is null");
            }
            return StaticResource.ResourceAccessor.ComposeImageUrlGeneric(eventInfo.ListingImage, suffixImageSize, imageServerUrl, imgRouteTemplate);
        }

        public static string ComposeTermsOfServiceFileUrl(this EventInfo eventInfo, string fileServer, string fileRouteTemplate)
        {
            if (eventInfo == null)
            {
                throw new Exception("Event is null");
            }
            // Uses the stored TermsOfService value with the file URL helper rather than the image
            // one, so no size suffix is passed.
            return StaticResource.ResourceAccessor.ComposeFileUrlGeneric(eventInfo.TermsOfService, fileServer, fileRouteTemplate);
        }

        public static string ComposeListingImagePathWithFileName(this EventInfo eventInfo, Event theEvent, string suffixImageSize, string imageExtension, string imageRoutePath)
        {
            if (eventInfo == null)
            {
                throw new Exception("EventInfo is null");
            }
            StringBuilder result = new StringBuilder("_0");
            if ((LanguageEnum)eventInfo.LanguageId != LanguageEnum.Unknown)
            {
                result = new StringBuilder("_" + ((LanguageEnum)eventInfo.LanguageId).ToIsoCodeLanguage());
            }
            // The listing file goes into the folder from ComposeFlyerImagePath, which is the same
            // folder every Event path method returns; only SuffixListingImageName marks it as a
            // listing image.
            return ResourceAccessor.ComposeImagePathWithFileNameGeneric(theEvent.ComposeFlyerImagePath(imageRoutePath), eventInfo.EventId,
                SuffixListingImageName, result.ToString(), suffixImageSize, imageExtension);
        }

        public static string ComposeListingImagePathForDatabase(this EventInfo eventInfo,
            string imageExtension)
        {
            if (eventInfo == null)
            {
                throw new Exception("EventInfo is null");
            }
            StringBuilder result = new StringBuilder("_0");
            if ((LanguageEnum)eventInfo.LanguageId != LanguageEnum.Unknown)
            {
                result = new StringBuilder("_" + ((LanguageEnum)eventInfo.LanguageId).ToIsoCodeLanguage());
            }
            string relativePath = ResourceAccessor.ComposeImageRelativePathGeneric(eventInfo.Event.DateCreated ?? DateTime.Today, eventInfo.EventId);
            string fileName = ResourceAccessor.ComposeImageFileNameForDatabaseGeneric(eventInfo.EventId, SuffixListingImageName, result.ToString(), imageExtension);
            return relativePath.Replace("\\", "/").AppendSlashIfMissing() + fileName;
        }

        public static string ComposeSearchPatternToDeleteListingFiles(this EventInfo eventInfo)
        {
            if (eventInfo == null)
            {
                throw new Exception("EventInfo is null");
            }
            StringBuilder result = new StringBuilder("_0");
            if ((LanguageEnum)eventInfo.LanguageId != LanguageEnum.Unknown)
            {
                result = new StringBuilder("_" + ((LanguageEnum)eventInfo.LanguageId).ToIsoCodeLanguage());
            }
            // Example: EventId 7 with an Unknown language gives "7_lst_0*".
            return eventInfo.EventId.ToString() + SuffixListingImageName + String.Format("{0}*", result);
        }

        public static string ComposeTermsOfServiceFilePathWithFileName(this EventInfo eventInfo, Event theEvent,
            string fileExtension, string fileRoutePath)
        {
            if (eventInfo == null)
            {
                throw new Exception("EventInfo is null");
            }
            StringBuilder result = new StringBuilder("_0");
            if ((LanguageEnum)eventInfo.LanguageId != LanguageEnum.Unknown)
            {
                result = new StringBuilder("_" + ((LanguageEnum)eventInfo.LanguageId).ToIsoCodeLanguage());
            }
            // Terms files reuse the image path helper, with an empty string in the size-suffix
            // position.
            return ResourceAccessor.ComposeImagePathWithFileNameGeneric(theEvent.ComposeTermsOfServiceFilePath(fileRoutePath), eventInfo.EventId,
                SuffixTermsOfService, result.ToString(), "", fileExtension);
        }

        public static string ComposeTermsOfServiceFilePathForDatabase(this EventInfo eventInfo,
            string fileExtension)
        {
            if (eventInfo == null)
            {
                throw new Exception("EventInfo is null");
            }
            StringBuilder result = new StringBuilder("_0");
            if ((LanguageEnum)eventInfo.LanguageId != LanguageEnum.Unknown)
            {
                result = new StringBuilder("_" + ((LanguageEnum)eventInfo.LanguageId).ToIsoCodeLanguage());
            }

            string relativePath = ResourceAccessor.ComposeImageRelativePathGeneric(eventInfo.Event.DateCreated ?? DateTime.Today, eventInfo.EventId);
            // The name comes from the file-name helper instead of the image one, while the folder
            // is built the same way as for images, so terms files share the event's folder.
            string fileName = ResourceAccessor.ComposeFileNameForDatabaseGeneric(eventInfo.EventId, SuffixTermsOfService, result.ToString(), fileExtension);
            return relativePath.Replace("\\", "/").AppendSlashIfMissing() + fileName;
        }
    }
}

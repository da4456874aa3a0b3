using System;
using Prirerix.Common.Model.Base;
using Prirerix.Common.Model.Interfaces;

namespace Prirerix.Common.Model
{
    /// <summary>
    /// Model class for EventInfo
    /// </summary>
    [Serializable]
    public class EventInfo : BaseEntity, IGlobalizedEntity
    {
        /// <summary>
        /// Id of EventInfo
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Id of Event
        /// </summary>
        public int EventId { get; set; }

        /// <summary>
        /// Id of Language
        /// </summary>
        public int LanguageId { get; set; }

        /// <summary>
        /// Name of Event
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// ShortDescription of Event
        /// </summary>
        public string ShortDescription { get; set; }

        /// <summary>
        /// LongDescription of Event
        /// </summary>
        public string LongDescription { get; set; }

        /// <summary>
        /// Artist of Event
        /// </summary>
        public string Artists { get; set; }

        /// <summary>
        /// Url of Event
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// GoogleMapLink of Event
        /// </summary>
        public string GoogleMapLink { get; set; }

        /// <summary>
        /// City of Event
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// Location of Event
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// Address of Event
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// ZipCode of Event
        /// </summary>
        public string ZipCode { get; set; }

        /// <summary>
        /// Deleted of Event
        /// </summary>
        public bool Deleted { get; set; }

        /// <summary>
        /// BannerImagePath of Event
        /// </summary>
        public string BannerImage { get; set; }

        /// <summary>
        /// FlyerImagePath of Event
        /// </summary>
        public string FlyerImage { get; set; }

        /// <summary>
        /// ListingImagePath of Event
        /// </summary>
        public string ListingImage { get; set; }

        /// <summary>
        /// ImportantNotes of Event
        /// </summary>
        public string ImportantNotes { get; set; }

        /// <summary>
        /// Notes for Pos of Event
        /// </summary>
        public string NotesForPointOfSales { get; set; }

        /// <summary>
        /// Name of organizer for this event
        /// Text which will be printed on tickets
        /// </summary>
        public string OrganizerNameOnTickets { get; set; }

        /// <summary>
        /// Coordinates of Event (only used for zurich eventspecials)
        /// </summary>
        public string Coordinates { get; set; }

        /// <summary>
        /// DateCreated of Event
        /// </summary>
        public DateTime? DateCreated { get; set; }

        /// <summary>
        /// DateModified of Event
        /// </summary>
        public DateTime? DateModified { get; set; }

        /// <summary>
        /// Remark of Organizer for this event
        /// </summary>
        public string OrganizerRemark { get; set; }

        /// <summary>
        /// Area of Event
        /// </summary>
        public string Area { get; set; }

        /// <summary>
        /// TermsOfService of Event 
        /// </summary>
        public string TermsOfService { get; set; }

        /// <summary>
        /// Url of AlternateTermsOfService
        /// </summary>
        public string AlternateTermsOfServiceUrl { get; set; }

        /// <summary>
        /// Event for this EventInfo
        /// </summary>
        public virtual Event Event { get; set; }
    }
}

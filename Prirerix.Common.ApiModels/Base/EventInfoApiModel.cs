/*
 * Transfer model for the language-specific text, venue, image and terms details of an event. Data
 * annotations cap the length of most text fields. The entity constructor copies each field from an
 * event info entity, and only the point-of-sale notes change name on the way.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base.Interfaces;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.Base
{
    public class EventInfoApiModel : BaseApiModel, IEventInfoApiModel
    {
        #region Getters/Setters

        /// <summary>
        /// EventId carries no validation attributes, so any value passes, including 0.
        /// </summary>
        public int EventId { get; set; }
        /// <summary>
        /// The value is required and must be a number defined in the language enumeration.
        /// </summary>
        [Required]
        [EnumDataType(typeof(LanguageEnum))]
        public virtual int LanguageId { get; set; }

        [MaxLength(100)]
        public virtual string Name { get; set; }

        [MaxLength(250)]
        public virtual string OrganizerNameOnTickets { get; set; }

        [MaxLength(1000)]
        public virtual string ShortDescription { get; set; }

        [MaxLength(400)]
        public string ImportantNotes { get; set; }

        [MaxLength(5000)]
        public string LongDescription { get; set; }

        [MaxLength(1000)]
        public string Artists { get; set; }

        [MaxLength(250)]
        public string Url { get; set; }

        [MaxLength(100)]
        public virtual string City { get; set; }

        [MaxLength(100)]
        public virtual string Location { get; set; }

        [MaxLength(100)]
        public virtual string Address { get; set; }

        [MaxLength(100)]
        public virtual string ZipCode { get; set; }

        /// <summary>
        /// The three image fields and the two terms fields below have no length limit.
        /// </summary>
        public string BannerImage { get; set; }
        public string FlyerImage { get; set; }
        public string ListingImage { get; set; }

        /// <summary>
        /// Remarks are capped at 1300 characters; null passes MaxLength, as it does for every limit
        /// in this class.
        /// </summary>
        [MaxLength(1300)]
        public string OrganizerRemark { get; set; }

        [MaxLength(1000)]
        public string PosRemark { get; set; }

        [MaxLength(500)]
        public string GoogleMapLink { get; set; }

        public virtual DateTime? DateCreated { get; set; }
        public virtual DateTime? DateModified { get; set; }

        public string TermsOfService { get; set; }
        public string AlternateTermsOfServiceUrl { get; set; }

        #endregion // Getters/Setters
        #region Methods

        public EventInfoApiModel()
        {
        }

        /// <summary>
        /// Copies an event info entity; the argument must not be null because its members are read
        /// directly.
        /// </summary>
        public EventInfoApiModel(Model.EventInfo eventInfo)
        {
            Name = eventInfo.Name;
            OrganizerNameOnTickets = eventInfo.OrganizerNameOnTickets;
            ShortDescription = eventInfo.ShortDescription;
            ImportantNotes = eventInfo.ImportantNotes;
            LongDescription = eventInfo.LongDescription;
            Artists = eventInfo.Artists;
            Url = eventInfo.Url;
            City = eventInfo.City;
            Location = eventInfo.Location;
            ZipCode = eventInfo.ZipCode;
            Address = eventInfo.Address;
            BannerImage = eventInfo.BannerImage;
            FlyerImage = eventInfo.FlyerImage;
            ListingImage = eventInfo.ListingImage;
            OrganizerRemark = eventInfo.OrganizerRemark;
            // The entity's NotesForPointOfSales is exposed as PosRemark.
            PosRemark = eventInfo.NotesForPointOfSales;
            GoogleMapLink = eventInfo.GoogleMapLink;
            EventId = eventInfo.EventId;
            DateModified = eventInfo.DateModified;
            DateCreated = eventInfo.DateCreated;
            LanguageId = eventInfo.LanguageId;
            TermsOfService = eventInfo.TermsOfService;
            AlternateTermsOfServiceUrl = eventInfo.AlternateTermsOfServiceUrl;
        }

        #endregion // Methods
    }
}

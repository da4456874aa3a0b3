using System;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model
{
    /// <summary>
    /// One row per event, keyed by EventId, which is why the key is marked explicitly. Texts are
    /// flattened into one column per language (German, French, Italian, English) so a search reads
    /// one row without joins; a text for any other language has no column.
    /// </summary>
    public class EventSearchIndex : BaseEntity
    {
        /// <summary>
        /// The key is also the event's id, not a generated one.
        /// </summary>
        [Key]
        public int EventId { get; set; }

        /// <summary>
        /// Date of the Event
        /// </summary>
        public DateTime DateEvent { get; set; }

        /// <summary>
        /// Date of the Event end (if any)
        /// </summary>
        public DateTime DateEventEnd { get; set; }

        /// <summary>
        /// Date of the event's open door time
        /// </summary>
        public DateTime? OpenDoorTime { get; set; }

        /// <summary>
        /// Date of the last possible sale of any tickettype
        /// </summary>
        public DateTime DateEndOfSale { get; set; }

        /// <summary>
        /// Flag that indicates that the event has ticket for sale now
        /// </summary>
        public bool FlagSaleActive { get; set; }

        /// <summary>
        /// Denormalized copies of EventInfo fields; they are stale when
        /// Event.FlagEventSearchIndexUpToDate is false.
        /// </summary>
        public string TitleGerman { get; set; }

        public string ShortDescriptionGerman { get; set; }

        public string CityGerman { get; set; }

        public string LocationGerman { get; set; }

        public string ArtistsGerman { get; set; }

        public string OrganizerNameGerman { get; set; }

        public string ImageGerman { get; set; }

        public string TitleFrench { get; set; }

        public string ShortDescriptionFrench { get; set; }

        public string CityFrench { get; set; }

        public string LocationFrench { get; set; }

        public string ArtistsFrench { get; set; }

        public string OrganizerNameFrench { get; set; }

        public string ImageFrench { get; set; }

        public string TitleItalian { get; set; }

        public string ShortDescriptionItalian { get; set; }

        public string CityItalian { get; set; }

        public string LocationItalian { get; set; }

        public string ArtistsItalian { get; set; }

        public string OrganizerNameItalian { get; set; }

        public string ImageItalian { get; set; }

        public string TitleEnglish { get; set; }

        public string ShortDescriptionEnglish { get; set; }

        public string CityEnglish { get; set; }

        public string LocationEnglish { get; set; }

        public string ArtistsEnglish { get; set; }

        public string OrganizerNameEnglish { get; set; }

        public string ImageEnglish { get; set; }

        /// <summary>
        /// Unlike the nullable dates on Event, these are required here.
        /// </summary>
        public DateTime DateCreated { get; set; }

        public DateTime DateModified { get; set; }

        public bool HideDateTime { get; set; }
    }
}

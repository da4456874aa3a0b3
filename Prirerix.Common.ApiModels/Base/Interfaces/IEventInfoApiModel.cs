/*
 * Holds the per-language text of an event, keyed by EventId and LanguageId: descriptions, artists,
 * venue address, images, remarks, map link and terms of service, all as read-write strings apart
 * from the ids and the audit dates.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.Base.Interfaces
{
    public interface IEventInfoApiModel
    {
        int EventId { get; set; }
        int LanguageId { get; set; }
        string Name { get; set; }
        string OrganizerNameOnTickets { get; set; }
        /// <summary>
        /// When DataAnnotations validation runs, Required rejects null, empty or whitespace-only
        /// text and MaxLength caps it at 1000 characters. Attributes on an interface member are not
        /// copied onto an implementing property, so they take effect only where validation reads
        /// this interface.
        /// </summary>
        [Required, MaxLength(1000)]
        string ShortDescription { get; set; }
        string ImportantNotes { get; set; }
        string LongDescription { get; set; }
        string Artists { get; set; }
        string Url { get; set; }
        string City { get; set; }
        string Location { get; set; }
        string Address { get; set; }
        string ZipCode { get; set; }
        string BannerImage { get; set; }
        string FlyerImage { get; set; }
        string ListingImage { get; set; }
        string OrganizerRemark { get; set; }
        string PosRemark { get; set; }
        string GoogleMapLink { get; set; }
        DateTime? DateCreated { get; set; }
        DateTime? DateModified { get; set; }
        string TermsOfService { get; set; }
        string AlternateTermsOfServiceUrl { get; set; }
    }
}

/*
 * Declares the classes that Newtonsoft.Json maps to and from camelCase JSON through JsonProperty
 * attributes. There are three top-level shapes: a paged activity list (ActivitiesApiModel holding
 * Links and Datum items), an availability list (AvailabilitiesApiModel), and a booking response.
 * Datum nests the general models, such as media, rating, meeting points, options with opening
 * hours and ticket categories, a cancellation policy with refund conditions, and per-language
 * translations. No property has an initializer, so a missing JSON value leaves a reference null
 * and a number zero. The only behaviour is the pair of copy constructors used to clone an
 * availability entry and its ticket categories.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

#nullable disable
namespace Prirerix.Common.ApiModels.ExperienceBank
{
    #region General Models

    /// <summary>
    /// A minimum and maximum age pair; either bound is 0 when the JSON omits it.
    /// </summary>
    public class AgeLimit
    {
        [JsonProperty("minAge")]
        public int MinAge { get; set; }

        [JsonProperty("maxAge")]
        public int MaxAge { get; set; }
    }


    /// <summary>
    /// A free-cancellation flag plus the refund conditions list; RefundConditions stays null if the
    /// JSON has no such array.
    /// </summary>
    public class CancellationPolicy
    {
        [JsonProperty("isFreeCancellation")]
        public bool IsFreeCancellation { get; set; }

        [JsonProperty("refundConditions")]
        public IList<RefundCondition> RefundConditions { get; set; }
    }

    /// <summary>
    /// One activity entry in ActivitiesApiModel.Data, holding its base-language texts, nested
    /// media, rating, locations, options and cancellation policy.
    /// </summary>
    public class Datum
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("highlights")]
        public string Highlights { get; set; }

        [JsonProperty("itinerary")]
        public string Itinerary { get; set; }

        [JsonProperty("detailsPageUrl")]
        public string DetailsPageUrl { get; set; }

        [JsonProperty("language")]
        public string Language { get; set; }

        /// <summary>
        /// Inclusions, Exclusions and ImportantInfo are plain string lists; EventTranslation
        /// carries the same three lists per language.
        /// </summary>
        [JsonProperty("inclusions")]
        public IList<string> Inclusions { get; set; }

        [JsonProperty("exclusions")]
        public IList<string> Exclusions { get; set; }

        [JsonProperty("importantInfo")]
        public IList<string> ImportantInfo { get; set; }

        [JsonProperty("destination")]
        public Destination Destination { get; set; }

        [JsonProperty("media")]
        public Media Media { get; set; }

        [JsonProperty("rating")]
        public Rating Rating { get; set; }

        [JsonProperty("meetingPoints")]
        public IList<MeetingPoint> MeetingPoints { get; set; }

        [JsonProperty("route")]
        public IList<Route> Route { get; set; }

        [JsonProperty("categories")]
        public IList<string> Categories { get; set; }

        [JsonProperty("guestFields")]
        public IList<GuestField> GuestFields { get; set; }

        [JsonProperty("addons")]
        public IList<Addon> Addons { get; set; }

        /// <summary>
        /// A plain bool, so an absent isActive value deserializes as false.
        /// </summary>
        [JsonProperty("isActive")]
        public bool IsActive { get; set; }

        [JsonProperty("cancellationPolicy")]
        public CancellationPolicy CancellationPolicy { get; set; }

        [JsonProperty("options")]
        public IList<Option> Options { get; set; }

        /// <summary>
        /// Each EventTranslation repeats the title, description, link and list fields for one
        /// Language value alongside the untranslated values on this object.
        /// </summary>
        [JsonProperty("translations")]
        public IList<EventTranslation> Translations { get; set; }

       
    }

    /// <summary>
    /// A field definition with a code, label, type string and required flag; its Options list
    /// reuses the Option class from activities.
    /// </summary>
    public class GuestField
    {
        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("label")]
        public string Label { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("required")]
        public bool Required { get; set; }

        [JsonProperty("options")]
        public IList<Option> Options { get; set; }

        [JsonProperty("translations")]
        public IList<EventTranslation> Translations { get; set; }
    }

    public class Images
    {
        [JsonProperty("header")]
        public string Header { get; set; }

        [JsonProperty("teaser")]
        public string Teaser { get; set; }

        [JsonProperty("gallery")]
        public IList<string> Gallery { get; set; }
    }

    public class Links
    {
        [JsonProperty("next")]
        public string Next { get; set; }
    }

    public class Media
    {
        [JsonProperty("images")]
        public Images Images { get; set; }

        [JsonProperty("videos")]
        public IList<string> Videos { get; set; }
    }

    /// <summary>
    /// Latitude and Longitude are kept as strings, so nothing here parses or range-checks them as
    /// numbers.
    /// </summary>
    public class MeetingPoint
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("latitude")]
        public string Latitude { get; set; }

        [JsonProperty("longitude")]
        public string Longitude { get; set; }

        [JsonProperty("address")]
        public string Address { get; set; }
    }

    /// <summary>
    /// FromTime and ToTime are stored as raw strings with no time parsing in this class.
    /// </summary>
    public class OpeningHour
    {
        [JsonProperty("fromTime")]
        public string FromTime { get; set; }

        [JsonProperty("toTime")]
        public string ToTime { get; set; }
    }

    /// <summary>
    /// An option of an activity, with its schedule fields kept as strings: FromDate, UntilDate and
    /// StartTime are not converted to DateTime here.
    /// </summary>
    public class Option
    {
        [JsonProperty("translations")]
        public IList<EventTranslation> Translations { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("duration")]
        public string Duration { get; set; }

        [JsonProperty("startTime")]
        public string StartTime { get; set; }

        [JsonProperty("openingHours")]
        public IList<OpeningHour> OpeningHours { get; set; }

        [JsonProperty("fromDate")]
        public string FromDate { get; set; }

        [JsonProperty("untilDate")]
        public string UntilDate { get; set; }

        /// <summary>
        /// CutOff is a plain int and is 0 when the JSON omits it.
        /// </summary>
        [JsonProperty("cutOff")]
        public int CutOff { get; set; }

        [JsonProperty("weekdays")]
        public IList<string> Weekdays { get; set; }

        [JsonProperty("canBeBookedAfterStartTime")]
        public bool CanBeBookedAfterStartTime { get; set; }

        [JsonProperty("ticketCategories")]
        public IList<TicketCategory> TicketCategories { get; set; }
    }
    
    /// <summary>
    /// Amount is a string, so any numeric conversion and the currency handling happen wherever the
    /// value is used.
    /// </summary>
    public class Price
    {
        [JsonProperty("amount")]
        public string Amount { get; set; }

        [JsonProperty("currency")]
        public string Currency { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }
    }
    public class Rating
    {
        /// <summary>
        /// AverageValue is a double and TotalCount an int; both are 0 when missing.
        /// </summary>
        [JsonProperty("averageValue")]
        public double AverageValue { get; set; }

        [JsonProperty("totalCount")]
        public int TotalCount { get; set; }
    }

    /// <summary>
    /// Both values are whole numbers, so a JSON value with a fraction such as 12.5 does not fit
    /// these int properties.
    /// </summary>
    public class RefundCondition
    {
        [JsonProperty("minDurationBeforeStartTimeSec")]
        public int MinDurationBeforeStartTimeSec { get; set; }

        [JsonProperty("refundPercentage")]
        public int RefundPercentage { get; set; }
    }

    #endregion

    #region ActivitiesApiModel
    /// <summary>
    /// The top-level activity response; Links.Next holds a string for the following page and Data
    /// the entries of this page.
    /// </summary>
    public class ActivitiesApiModel
    {
        [JsonProperty("links")]
        public Links Links { get; set; }

        [JsonProperty("data")]
        public IList<Datum> Data { get; set; }

    }
    public class EventTranslation
    {
        [JsonProperty("language")]
        public string Language { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("detailsPageUrl")]
        public string DetailsPageUrl { get; set; }

        [JsonProperty("highlights")]
        public string Highlights { get; set; }

        [JsonProperty("itinerary")]
        public string Itinerary { get; set; }

        [JsonProperty("importantInfo")]
        public IList<string> ImportantInfo { get; set; }

        [JsonProperty("inclusions")]
        public IList<string> Inclusions { get; set; }

        [JsonProperty("exclusions")]
        public IList<string> Exclusions { get; set; }
    }
    public class TicketTypeTranslation
    {
        [JsonProperty("language")]
        public string Language { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }
    }

    #endregion

    #region AvailabilitiesApiModel
    /// <summary>
    /// One availability entry with capacities, the activity and option ids it belongs to, and
    /// per-ticket-category capacity.
    /// </summary>
    public class AvailabilitiesDatum
    {
        /// <summary>
        /// Keeps a parameterless constructor, which the copy constructor alone would remove, so
        /// `new AvailabilitiesDatum()` and Newtonsoft.Json's default construction path still work.
        /// </summary>
        public AvailabilitiesDatum()
        {

        }
        /// <summary>
        /// Shallow clone: the two lists are new List instances, so adding or removing items on the
        /// copy leaves the source lists alone, but the OpeningHour and ticket-category objects
        /// inside are the same references. Passing null for datum, or a datum whose OpeningHours or
        /// TicketCategories is null, throws, because the List constructor rejects a null
        /// collection.
        /// </summary>
        public AvailabilitiesDatum(AvailabilitiesDatum datum)
        {
            DateTime = datum.DateTime;
            OpeningHours = new List<OpeningHour>(datum.OpeningHours);
            AvailableCapacity = datum.AvailableCapacity;
            MaximumCapacity = datum.MaximumCapacity;
            ActivityId = datum.ActivityId;
            OptionId = datum.OptionId;
            // The ticket-category elements are shared with the source; to change a copy's
            // capacities independently, clone each item with the AvailabilitiesTicketCategory copy
            // constructor.
            TicketCategories = new List<AvailabilitiesTicketCategory>(datum.TicketCategories);
        }

        [JsonProperty("dateTime")]
        public string DateTime { get; set; }

        [JsonProperty("openingHours")]
        public List<OpeningHour> OpeningHours { get; set; }

        [JsonProperty("availableCapacity")]
        public int AvailableCapacity { get; set; }

        [JsonProperty("maximumCapacity")]
        public int MaximumCapacity { get; set; }

        [JsonProperty("activityId")]
        public string ActivityId { get; set; }

        [JsonProperty("optionId")]
        public string OptionId { get; set; }

        [JsonProperty("ticketCategories")]
        public List<AvailabilitiesTicketCategory> TicketCategories { get; set; }
    }
    public class AvailabilitiesLinks
    {
        [JsonProperty("next")]
        public string Next { get; set; }
    }
    public class AvailabilitiesApiModel
    {
        [JsonProperty("links")]
        public Links Links { get; set; }

        [JsonProperty("data")]
        public List<AvailabilitiesDatum> Data { get; set; }
    }
    /// <summary>
    /// Capacity for one ticket category within an availability entry, plus a TicketTypeId that only
    /// code sets.
    /// </summary>
    public class AvailabilitiesTicketCategory
    {
        public AvailabilitiesTicketCategory()
        {
        }

        /// <summary>
        /// Copies all three properties, including TicketTypeId, which JSON never fills, so a clone
        /// keeps an id assigned after deserialization.
        /// </summary>
        public AvailabilitiesTicketCategory(AvailabilitiesTicketCategory availabilitiesTicketCategory)
        {
            Id = availabilitiesTicketCategory.Id;
            AvailableCapacity = availabilitiesTicketCategory.AvailableCapacity;
            TicketTypeId = availabilitiesTicketCategory.TicketTypeId;
        }

        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// Nullable, so a JSON null or an absent value stays null rather than becoming 0.
        /// </summary>
        [JsonProperty("availableCapacity")]
        public int? AvailableCapacity { get; set; }

        /// <summary>
        /// JsonIgnore keeps this out of both reading and writing JSON; it is 0 until code assigns
        /// it.
        /// </summary>
        [JsonIgnore]
        public int TicketTypeId { get; set; }
    }

    #endregion

    #region BookingResponseData
    /// <summary>
    /// Booking result holding the partner booking id string and the list of tickets returned with
    /// it.
    /// </summary>
    public class BookingResponseData
    {
        [JsonProperty("partnerBookingId")]
        public string PartnerBookingId { get; set; }

        [JsonProperty("tickets")]
        public List<Ticket> Tickets { get; set; }        
    }
    #endregion
}

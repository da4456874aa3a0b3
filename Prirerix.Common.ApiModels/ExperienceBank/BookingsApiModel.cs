/*
 * JSON booking payload mapped through Newtonsoft.Json, whose JsonProperty names bind camelCase
 * keys. BookingsApiModel wraps a Data object holding the booking and reservation ids, the booking
 * items, marketplace, contact, payment, language and notes. Each BookingItem groups guests and
 * add-ons under a date and option. Guests carry their own add-ons and key/value additional fields.
 * A key missing from the JSON leaves its property at the default, so lists and nested objects can
 * be null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.ExperienceBank
{
    public class AdditionalField
    {
        [JsonProperty("key")]
        public string Key { get; set; }

        [JsonProperty("value")]
        public string Value { get; set; }
    }

    public class BookingAddon
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("quantity")]
        public int Quantity { get; set; }
    }

    /// <summary>
    /// One booked option on one date. Add-ons appear both here and on each guest, so a consumer has
    /// to check both levels.
    /// </summary>
    public class BookingItem
    {
        /// <summary>
        /// Kept as the raw JSON string; this model parses and checks no date format.
        /// </summary>
        [JsonProperty("date")]
        public string Date { get; set; }

        [JsonProperty("optionId")]
        public string OptionId { get; set; }

        /// <summary>
        /// Stays null, not empty, when "guests" is absent from the JSON.
        /// </summary>
        [JsonProperty("guests")]
        public List<Guest> Guests { get; set; }

        [JsonProperty("addons")]
        public List<BookingAddon> Addons { get; set; }
    }

    public class Contact
    {
        [JsonProperty("fullName")]
        public string FullName { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("phoneNumber")]
        public string PhoneNumber { get; set; }
    }

    /// <summary>
    /// Body of a booking. Its name is generic, so inside this namespace Data refers to this class.
    /// </summary>
    public class Data
    {
        [JsonProperty("bookingId")]
        public string BookingId { get; set; }

        [JsonProperty("reservationReference")]
        public string ReservationReference { get; set; }

        [JsonProperty("bookingItems")]
        public List<BookingItem> BookingItems { get; set; }

        [JsonProperty("marketplace")]
        public Marketplace Marketplace { get; set; }

        [JsonProperty("contact")]
        public Contact Contact { get; set; }

        [JsonProperty("payment")]
        public Payment Payment { get; set; }

        [JsonProperty("language")]
        public string Language { get; set; }

        [JsonProperty("notes")]
        public string Notes { get; set; }
    }

    public class Guest
    {
        [JsonProperty("firstName")]
        public string FirstName { get; set; }

        [JsonProperty("lastName")]
        public string LastName { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("phoneNumber")]
        public string PhoneNumber { get; set; }

        /// <summary>
        /// An int, so a missing "occupancy" key reads as 0.
        /// </summary>
        [JsonProperty("occupancy")]
        public int Occupancy { get; set; }

        [JsonProperty("ticketId")]
        public string TicketId { get; set; }

        [JsonProperty("ticketCategory")]
        public string TicketCategory { get; set; }

        [JsonProperty("additionalFields")]
        public List<AdditionalField> AdditionalFields { get; set; }

        [JsonProperty("addons")]
        public List<BookingAddon> Addons { get; set; }
    }

    public class Marketplace
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("bookingId")]
        public string BookingId { get; set; }
    }

    /// <summary>
    /// Payment amount and currency, both kept as text.
    /// </summary>
    public class Payment
    {
        /// <summary>
        /// A string, not a decimal; this model does no numeric parsing or rounding.
        /// </summary>
        [JsonProperty("amount")]
        public string Amount { get; set; }

        [JsonProperty("currency")]
        public string Currency { get; set; }
    }

    /// <summary>
    /// Top-level envelope whose single "data" key holds the booking.
    /// </summary>
    public class BookingsApiModel
    {
        [JsonProperty("data")]
        public Data Data { get; set; }
    }
}

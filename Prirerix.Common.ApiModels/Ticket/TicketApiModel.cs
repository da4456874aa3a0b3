/*
 * Ticket transport shapes. TicketApiModel adds id, key and cancellation data to the base ticket
 * mapping. TicketInsuranceApiModel flattens a ticket, its order, an order address and
 * caller-supplied premium data into one insurance row. TicketListApiModel wraps a list of tickets.
 */
using System;
using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.Ticket
{
    public class TicketApiModel : Base.TicketApiModel
    {
        public int Id { get; set; }
        public string UniqueKey { get; set; }
        public DateTime? CancelledDate { get; set; }
        public string CancelledByUser { get; set; }

        public TicketApiModel() { }

        /// <summary>
        /// The base constructor runs first, then the four ticket-specific fields are copied.
        /// </summary>
        public TicketApiModel(Model.Ticket ticket) : base(ticket)
        {
            Id = ticket.Id;
            UniqueKey = ticket.UniqueKey;
            CancelledDate = ticket.CancelledDate;
            CancelledByUser = ticket.CancelledByUser;
        }
    }

    public class TicketInsuranceApiModel
    {
        public int TicketId { get; set; }

        public DateTime? EventDate { get; set; }

        public int InvoiceNr { get; set; }

        public string TicketNr { get; set; }

        public int? BuyerId { get; set; }

        public string Currency { get; set; }

        public decimal? TicketPrice { get; set; }

        public decimal? InsuranceAmount { get; set; }

        public bool IsCancelled { get; set; }

        public DateTime BookedDate { get; set; }

        public DateTime BookedCancelledDate { get; set; }
        public string LastName { get; set; }

        public string FirstName { get; set; }

        public string Street { get; set; }

        public string PostCode { get; set; }

        public string City { get; set; }

        public string CountryIsoCode { get; set; }

        public string Action { get; set; }

        public decimal? PremiumTableAmountCHF { get; set; }

        public decimal? PremiumTableAmountDefined { get; set; }

        public string InsuranceProductCode { get; set; }

        public TicketInsuranceApiModel() { }

        /// <summary>
        /// Expects ticket.Order to be loaded, since it is dereferenced without a null check;
        /// cancelledEntry chooses between a booking row and a cancellation row.
        /// </summary>
        public TicketInsuranceApiModel(Model.Ticket ticket, DateTime? eventDate, decimal premiumTableAmount,decimal premiumTableAmountDefined, string insuranceProductCode, string countryIsoCode, bool cancelledEntry)
        {
            // Prefers the organizer user's address and falls back to the organizer's; if both are
            // missing, every name and address field below stays null.
            var address = ticket.Order.OrganizerUser?.Address ?? ticket.Order.Organizer?.Address;
            TicketId = ticket.Id;
            EventDate = eventDate;
            InvoiceNr = ticket.Order.InvoiceNr;
            // Splits the first twelve characters of UniqueKey into three dot-separated groups of
            // four, e.g. ABCD1234EFGH becomes ABCD.1234.EFGH; a shorter key throws
            // ArgumentOutOfRangeException, and extra characters are dropped.
            TicketNr = $"{ticket.UniqueKey.Substring(0, 4)}.{ticket.UniqueKey.Substring(4, 4)}.{ticket.UniqueKey.Substring(8, 4)}";
            Currency = ticket.Order.Currency;
            TicketPrice = ticket.Price;
            InsuranceAmount = ticket.InsuranceAmount;
            IsCancelled = ticket.IsCancelled;
            BookedDate = ticket.BookedDate;
            // The cancellation date is used only for a cancellation row of a cancelled ticket that
            // has one; every other case, including a missing CancelledDate, uses the booking date.
            BookedCancelledDate = cancelledEntry && ticket.IsCancelled && ticket.CancelledDate.HasValue ? ticket.CancelledDate.Value : ticket.BookedDate;
            LastName = address?.LastName;
            FirstName = address?.FirstName;
            Street = address?.Street;
            PostCode = address?.PostCode;
            City = address?.City;
            CountryIsoCode = countryIsoCode;
            Action = cancelledEntry ? "S" : "I";
            BuyerId = ticket.Order.UserId;
            PremiumTableAmountCHF = premiumTableAmount;
            InsuranceProductCode = insuranceProductCode;
            PremiumTableAmountDefined = premiumTableAmountDefined;
        }

    }

    public class TicketListApiModel
    {
        public IList<TicketApiModel> Tickets { get; set; }
    }
}

/*
 * Holds the address and contact data for a ticket as plain settable properties behind
 * ITicketAddressApiModel, with no validation or conversion of its own.
 */
using Prirerix.Common.ApiModels.Base.Interfaces;

namespace Prirerix.Common.ApiModels.Ticket
{
    public class TicketAddressApiModel : ITicketAddressApiModel
    {
        public string Company { get; set; }
        public string FirstName { get; set; }
        /// <summary>
        /// Name is separate from FirstName and LastName; nothing here combines them or derives one
        /// from the others.
        /// </summary>
        public string Name { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string Salutation { get; set; }
        public string Title { get; set; }
        public string Function { get; set; }
        public string Position { get; set; }
        /// <summary>
        /// BirthDate is kept as a string, so no date format is parsed or checked here, and any text
        /// the caller sets is held as given.
        /// </summary>
        public string BirthDate { get; set; }
        public string AdditionalCompany { get; set; }
        public string Street { get; set; }
        public string PostOffice { get; set; }
        public string PostCode { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string Phone { get; set; }
        public string Mobile { get; set; }
        public string PhoneDial { get; set; }
        public string Fax { get; set; }
        public string Url { get; set; }
        public string Branch { get; set; }
        public string CompanyEmail { get; set; }
        public string CustomValue1 { get; set; }
        public string CustomValue2 { get; set; }
        /// <summary>
        /// CustomValue3 and CustomValue4 are nullable booleans, unlike the string CustomValue1 and
        /// CustomValue2, so null means no value was set rather than false.
        /// </summary>
        public bool? CustomValue3 { get; set; }
        public bool? CustomValue4 { get; set; }
        /// <summary>
        /// Option1 to Option24 are twenty-four free string slots with no length limits applied
        /// here.
        /// </summary>
        public string Option1 { get; set; }
        public string Option2 { get; set; }
        public string Option3 { get; set; }
        public string Option4 { get; set; }
        public string Option5 { get; set; }
        public string Option6 { get; set; }
        public string Option7 { get; set; }
        public string Option8 { get; set; }
        public string Option9 { get; set; }
        public string Option10 { get; set; }
        public string Option11 { get; set; }
        public string Option12 { get; set; }
        public string Option13 { get; set; }
        public string Option14 { get; set; }
        public string Option15 { get; set; }
        public string Option16 { get; set; }
        public string Option17 { get; set; }
        public string Option18 { get; set; }
        public string Option19 { get; set; }
        public string Option20 { get; set; }
        public string Option21 { get; set; }
        public string Option22 { get; set; }
        public string Option23 { get; set; }
        public string Option24 { get; set; }
    }
}

/*
 * Holds the contact and address data of a ticket holder. All members are read-write strings except
 * CustomValue3 and CustomValue4, which are nullable booleans.
 */
namespace Prirerix.Common.ApiModels.Base.Interfaces
{
    public interface ITicketAddressApiModel
    {
        string Company { get; set; }
        string FirstName { get; set; }
        /// <summary>
        /// Name is its own property between FirstName and LastName; the interface does not derive
        /// it from them.
        /// </summary>
        string Name { get; set; }
        string LastName { get; set; }
        string Email { get; set; }
        string Salutation { get; set; }
        string Title { get; set; }
        string Function { get; set; }
        string Position { get; set; }
        /// <summary>
        /// BirthDate is a string, so this contract enforces no date format or validity.
        /// </summary>
        string BirthDate { get; set; }
        string AdditionalCompany { get; set; }
        string Street { get; set; }
        string PostOffice { get; set; }
        string PostCode { get; set; }
        string City { get; set; }
        string Country { get; set; }
        string Phone { get; set; }
        string Mobile { get; set; }
        /// <summary>
        /// PhoneDial is held apart from Phone and Mobile as its own string.
        /// </summary>
        string PhoneDial { get; set; }
        string Fax { get; set; }
        string Url { get; set; }
        string Branch { get; set; }
        string CompanyEmail { get; set; }
        string CustomValue1 { get; set; }
        string CustomValue2 { get; set; }
        bool? CustomValue3 { get; set; }
        bool? CustomValue4 { get; set; }
        /// <summary>
        /// Option1 through Option24 are twenty-four free string slots. ITicketApiModel declares
        /// only Option1 through Option20, so Option21 to Option24 have no ticket property of the
        /// same name to map onto.
        /// </summary>
        string Option1 { get; set; }
        string Option2 { get; set; }
        string Option3 { get; set; }
        string Option4 { get; set; }
        string Option5 { get; set; }
        string Option6 { get; set; }
        string Option7 { get; set; }
        string Option8 { get; set; }
        string Option9 { get; set; }
        string Option10 { get; set; }
        string Option11 { get; set; }
        string Option12 { get; set; }
        string Option13 { get; set; }
        string Option14 { get; set; }
        string Option15 { get; set; }
        string Option16 { get; set; }
        string Option17 { get; set; }
        string Option18 { get; set; }
        string Option19 { get; set; }
        string Option20 { get; set; }
        string Option21 { get; set; }
        string Option22 { get; set; }
        string Option23 { get; set; }
        string Option24 { get; set; }
    }
}

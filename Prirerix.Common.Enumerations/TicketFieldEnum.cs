/*
 * Numbers the fields a ticket form can hold: fixed personal and address fields, Function,
 * Position, Country, and thirty numbered Option fields. Values run without gaps from 0 to 42,
 * giving 43 members, and each has a LocalizedDescription key in TicketFieldEnumDescriptions equal
 * to its member name. The Option numbers map to values through two different offsets. Convert
 * between them through the members themselves, not by one formula.
 */
using Prirerix.Common.Enumerations.Resources.TicketFieldEnumDescriptions;
using Prirerix.Common.Utilities.Enumerations.Attributes;

namespace Prirerix.Common.Enumerations
{
	public enum TicketFieldEnum
	{
		/// <summary>
		/// Salutation is 0, so an unset TicketFieldEnum reads as Salutation.
		/// </summary>
		[LocalizedDescription("Salutation", typeof(TicketFieldEnumDescriptions))]
		Salutation= 0,

        [LocalizedDescription("FirstName", typeof(TicketFieldEnumDescriptions))]
        FirstName = 1,

        [LocalizedDescription("LastName", typeof(TicketFieldEnumDescriptions))]
        LastName = 2,

        [LocalizedDescription("Company", typeof(TicketFieldEnumDescriptions))]
        Company = 3,

        [LocalizedDescription("BirthDate", typeof(TicketFieldEnumDescriptions))]
        BirthDate = 4,

        [LocalizedDescription("Street", typeof(TicketFieldEnumDescriptions))]
        Street = 5,

        [LocalizedDescription("City", typeof(TicketFieldEnumDescriptions))]
        City = 6,

        [LocalizedDescription("PostCode", typeof(TicketFieldEnumDescriptions))]
        PostCode = 7,

        [LocalizedDescription("Phone", typeof(TicketFieldEnumDescriptions))]
        Phone = 8,

        [LocalizedDescription("Email", typeof(TicketFieldEnumDescriptions))]
        Email = 9,

        /// <summary>
        /// Option1 to Option20 take values 10 to 29, so value = N + 9; for example, Option7 is 16.
        /// </summary>
        [LocalizedDescription("Option1", typeof(TicketFieldEnumDescriptions))]
        Option1 = 10,

        [LocalizedDescription("Option2", typeof(TicketFieldEnumDescriptions))]
        Option2 = 11,

        [LocalizedDescription("Option3", typeof(TicketFieldEnumDescriptions))]
        Option3 = 12,

        [LocalizedDescription("Option4", typeof(TicketFieldEnumDescriptions))]
        Option4 = 13,

        [LocalizedDescription("Option5", typeof(TicketFieldEnumDescriptions))]
        Option5 = 14,

        [LocalizedDescription("Option6", typeof(TicketFieldEnumDescriptions))]
        Option6 = 15,

        [LocalizedDescription("Option7", typeof(TicketFieldEnumDescriptions))]
        Option7 = 16,

        [LocalizedDescription("Option8", typeof(TicketFieldEnumDescriptions))]
        Option8 = 17,

        [LocalizedDescription("Option9", typeof(TicketFieldEnumDescriptions))]
        Option9 = 18,

        [LocalizedDescription("Option10", typeof(TicketFieldEnumDescriptions))]
        Option10 = 19,

        [LocalizedDescription("Option11", typeof(TicketFieldEnumDescriptions))]
        Option11 = 20,

        [LocalizedDescription("Option12", typeof(TicketFieldEnumDescriptions))]
        Option12 = 21,

        [LocalizedDescription("Option13", typeof(TicketFieldEnumDescriptions))]
        Option13 = 22,

        [LocalizedDescription("Option14", typeof(TicketFieldEnumDescriptions))]
        Option14 = 23,

        [LocalizedDescription("Option15", typeof(TicketFieldEnumDescriptions))]
        Option15 = 24,

        [LocalizedDescription("Option16", typeof(TicketFieldEnumDescriptions))]
        Option16 = 25,

        [LocalizedDescription("Option17", typeof(TicketFieldEnumDescriptions))]
        Option17 = 26,

        [LocalizedDescription("Option18", typeof(TicketFieldEnumDescriptions))]
        Option18 = 27,

        [LocalizedDescription("Option19", typeof(TicketFieldEnumDescriptions))]
        Option19 = 28,

        [LocalizedDescription("Option20", typeof(TicketFieldEnumDescriptions))]
        Option20 = 29,

        /// <summary>
        /// Function, Position and Country take values 30 to 32, which places them between Option20
        /// and Option21 and breaks the Option sequence after value 29.
        /// </summary>
        [LocalizedDescription("Function", typeof(TicketFieldEnumDescriptions))]
        Function = 30,

        [LocalizedDescription("Position", typeof(TicketFieldEnumDescriptions))]
        Position = 31,

        [LocalizedDescription("Country", typeof(TicketFieldEnumDescriptions))]
        Country = 32,

        /// <summary>
        /// Option21 to Option30 take values 33 to 42, so here value = N + 12. Option21 is 33,
        /// whereas the first block's N + 9 would give 30, which is Function.
        /// </summary>
        [LocalizedDescription("Option21", typeof(TicketFieldEnumDescriptions))]
        Option21 = 33,

        [LocalizedDescription("Option22", typeof(TicketFieldEnumDescriptions))]
        Option22 = 34,

        [LocalizedDescription("Option23", typeof(TicketFieldEnumDescriptions))]
        Option23 = 35,

        [LocalizedDescription("Option24", typeof(TicketFieldEnumDescriptions))]
        Option24 = 36,

        [LocalizedDescription("Option25", typeof(TicketFieldEnumDescriptions))]
        Option25 = 37,

        [LocalizedDescription("Option26", typeof(TicketFieldEnumDescriptions))]
        Option26 = 38,

        [LocalizedDescription("Option27", typeof(TicketFieldEnumDescriptions))]
        Option27 = 39,

        [LocalizedDescription("Option28", typeof(TicketFieldEnumDescriptions))]
        Option28 = 40,

        [LocalizedDescription("Option29", typeof(TicketFieldEnumDescriptions))]
        Option29 = 41,

        /// <summary>
        /// Option30 = 42 is the highest value, so a member added after it needs 43 or above to
        /// avoid reusing a value.
        /// </summary>
        [LocalizedDescription("Option30", typeof(TicketFieldEnumDescriptions))]
        Option30 = 42
    }
}

/*
 * Lists the fields that can be placed on a badge. Each member has a FieldType string of Image,
 * QRCode or Text, which sorts it into one of three kinds, and a BadgeFieldLocalizedDescription key
 * into BadgeFieldEnumDescriptions for its label. Values run from 1 to 42 with no gaps and no
 * repeats. Members are not grouped by meaning: the seat fields sit between two runs of Option
 * members, and StreetNumber and TicketCategoryName come last. Because every number is explicit,
 * moving a member changes nothing, while renumbering one changes the integer its name converts to.
 */
using Prirerix.Common.Enumerations.Attributes;
using Prirerix.Common.Enumerations.Resources.BadgeFieldEnumDescriptions;

namespace Prirerix.Common.Enumerations
{
    public enum BadgeFieldEnum
    {
        /// <summary>
        /// Image is the only member whose FieldType is Image, and it is 1, so 0 is unnamed.
        /// </summary>
        [FieldType("Image")]
        [BadgeFieldLocalizedDescription("Image", typeof(BadgeFieldEnumDescriptions))]
        Image = 1,

        /// <summary>
        /// QRCode has its own FieldType, QRCode; every member after it uses Text.
        /// </summary>
        [FieldType("QRCode")]
        [BadgeFieldLocalizedDescription("QRCode", typeof(BadgeFieldEnumDescriptions))]
        QRCode = 2,


        /// <summary>
        /// From here on, every member shares FieldType Text, so only the member value itself tells
        /// these fields apart.
        /// </summary>
        [FieldType("Text")]
        [BadgeFieldLocalizedDescription("StaticText", typeof(BadgeFieldEnumDescriptions))]
        StaticText = 3,

        /// <summary>
        /// FirstName, LastName and FullName are separate members with values 4 to 6, each with its
        /// own label key.
        /// </summary>
        [FieldType("Text")]
        [BadgeFieldLocalizedDescription("FirstName", typeof(BadgeFieldEnumDescriptions))]
        FirstName = 4,

        [FieldType("Text")]
        [BadgeFieldLocalizedDescription("LastName", typeof(BadgeFieldEnumDescriptions))]
        LastName = 5,

        [FieldType("Text")]
        [BadgeFieldLocalizedDescription("FullName", typeof(BadgeFieldEnumDescriptions))]
        FullName = 6,

        [FieldType("Text")]
        [BadgeFieldLocalizedDescription("Company", typeof(BadgeFieldEnumDescriptions))]
        Company = 7,

        /// <summary>
        /// Street is 8 and StreetNumber is 41, so the two are far apart in value.
        /// </summary>
        [FieldType("Text")]
        [BadgeFieldLocalizedDescription("Street", typeof(BadgeFieldEnumDescriptions))]
        Street = 8,

        [FieldType("Text")]
        [BadgeFieldLocalizedDescription("PostCode", typeof(BadgeFieldEnumDescriptions))]
        PostCode = 9,

        [FieldType("Text")]
        [BadgeFieldLocalizedDescription("City", typeof(BadgeFieldEnumDescriptions))]
        City = 10,

        [FieldType("Text")]
        [BadgeFieldLocalizedDescription("Title", typeof(BadgeFieldEnumDescriptions))]
        Title = 11,

        [FieldType("Text")]
        [BadgeFieldLocalizedDescription("Function", typeof(BadgeFieldEnumDescriptions))]
        Function = 12,

        [FieldType("Text")]
        [BadgeFieldLocalizedDescription("Position", typeof(BadgeFieldEnumDescriptions))]
        Position = 13,

        /// <summary>
        /// For Option1 to Option20 the value is the option number plus 13; for example, Option1 is
        /// 14 and Option20 is 33.
        /// </summary>
        [FieldType("Text")]
        [BadgeFieldLocalizedDescription("Option1", typeof(BadgeFieldEnumDescriptions))]
        Option1 = 14,

        [FieldType("Text")]
        [BadgeFieldLocalizedDescription("Option2", typeof(BadgeFieldEnumDescriptions))]
        Option2 = 15,

        [FieldType("Text")]
        [BadgeFieldLocalizedDescription("Option3", typeof(BadgeFieldEnumDescriptions))]
        Option3 = 16,

        [FieldType("Text")]
        [BadgeFieldLocalizedDescription("Option4", typeof(BadgeFieldEnumDescriptions))]
        Option4 = 17,

        [FieldType("Text")]
        [BadgeFieldLocalizedDescription("Option5", typeof(BadgeFieldEnumDescriptions))]
        Option5 = 18,

        [FieldType("Text")]
        [BadgeFieldLocalizedDescription("Option6", typeof(BadgeFieldEnumDescriptions))]
        Option6 = 19,

        [FieldType("Text")]
        [BadgeFieldLocalizedDescription("Option7", typeof(BadgeFieldEnumDescriptions))]
        Option7 = 20,

        [FieldType("Text")]
        [BadgeFieldLocalizedDescription("Option8", typeof(BadgeFieldEnumDescriptions))]
        Option8 = 21,

        [FieldType("Text")]
        [BadgeFieldLocalizedDescription("Option9", typeof(BadgeFieldEnumDescriptions))]
        Option9 = 22,

        [FieldType("Text")]
        [BadgeFieldLocalizedDescription("Option10", typeof(BadgeFieldEnumDescriptions))]
        Option10 = 23,

        [FieldType("Text")]
        [BadgeFieldLocalizedDescription("Option11", typeof(BadgeFieldEnumDescriptions))]
        Option11 = 24,

        [FieldType("Text")]
        [BadgeFieldLocalizedDescription("Option12", typeof(BadgeFieldEnumDescriptions))]
        Option12 = 25,

        [FieldType("Text")]
        [BadgeFieldLocalizedDescription("FullName", typeof(BadgeFieldEnumDescriptions))]
        Option13 = 26,

        [FieldType("Text")]
        [BadgeFieldLocalizedDescription("Option13", typeof(BadgeFieldEnumDescriptions))]
        Option14 = 27,

        /// <summary>
        /// Option15 to Option20 continue the same offset, taking 28 to 33.
        /// </summary>
        [FieldType("Text")]
        [BadgeFieldLocalizedDescription("Option15", typeof(BadgeFieldEnumDescriptions))]
        Option15 = 28,

        [FieldType("Text")]
        [BadgeFieldLocalizedDescription("Option16", typeof(BadgeFieldEnumDescriptions))]
        Option16 = 29,

        [FieldType("Text")]
        [BadgeFieldLocalizedDescription("Option17", typeof(BadgeFieldEnumDescriptions))]
        Option17 = 30,

        [FieldType("Text")]
        [BadgeFieldLocalizedDescription("Option18", typeof(BadgeFieldEnumDescriptions))]
        Option18 = 31,

        [FieldType("Text")]
        [BadgeFieldLocalizedDescription("Option19", typeof(BadgeFieldEnumDescriptions))]
        Option19 = 32,

        [FieldType("Text")]
        [BadgeFieldLocalizedDescription("Option20", typeof(BadgeFieldEnumDescriptions))]
        Option20 = 33,


        /// <summary>
        /// ZoneName, RowNumber and SeatNumber take 34 to 36, between the two runs of Option
        /// members.
        /// </summary>
        [FieldType("Text")]
        [BadgeFieldLocalizedDescription("ZoneNumber", typeof(BadgeFieldEnumDescriptions))]
        ZoneName = 34,

        [FieldType("Text")]
        [BadgeFieldLocalizedDescription("RowNumber", typeof(BadgeFieldEnumDescriptions))]
        RowNumber = 35,

        [FieldType("Text")]
        [BadgeFieldLocalizedDescription("SeatNumber", typeof(BadgeFieldEnumDescriptions))]
        SeatNumber = 36,


        /// <summary>
        /// From Option21 on, the offset is 16 because the seat fields hold 34 to 36: Option21 is 37
        /// and Option24 is 40.
        /// </summary>
        [FieldType("Text")]
        [BadgeFieldLocalizedDescription("Option21", typeof(BadgeFieldEnumDescriptions))]
        Option21 = 37,

        [FieldType("Text")]
        [BadgeFieldLocalizedDescription("Option22", typeof(BadgeFieldEnumDescriptions))]
        Option22 = 38,

        [FieldType("Text")]
        [BadgeFieldLocalizedDescription("Option23", typeof(BadgeFieldEnumDescriptions))]
        Option23 = 39,

        [FieldType("Text")]
        [BadgeFieldLocalizedDescription("Option24", typeof(BadgeFieldEnumDescriptions))]
        Option24 = 40,


        /// <summary>
        /// StreetNumber follows Option24 at 41 instead of sitting beside Street.
        /// </summary>
        [FieldType("Text")]
        [BadgeFieldLocalizedDescription("StreetNumber", typeof(BadgeFieldEnumDescriptions))]
        StreetNumber = 41,

        /// <summary>
        /// TicketCategoryName holds 42, the highest value in use.
        /// </summary>
        [FieldType("Text")]
        [BadgeFieldLocalizedDescription("TicketCategoryName", typeof(BadgeFieldEnumDescriptions))]
        TicketCategoryName = 42
    }
}

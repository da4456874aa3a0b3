/*
 * Lists form field control kinds, both input controls and header levels. Each has a description
 * key equal to its name in FieldControlEnumDescriptions. Numbering starts at 1, so zero matches no
 * control.
 */
using Prirerix.Common.Enumerations.Resources.FieldControlEnumDescriptions;
using Prirerix.Common.Utilities.Enumerations.Attributes;

namespace Prirerix.Common.Enumerations
{
    public enum FieldControlEnum
    {
        [LocalizedDescriptionAttribute("TextLabel", typeof(FieldControlEnumDescriptions))]
        TextLabel = 1,

        [LocalizedDescriptionAttribute("Textbox", typeof(FieldControlEnumDescriptions))]
        Textbox = 2,

        [LocalizedDescriptionAttribute("EmailTextbox", typeof(FieldControlEnumDescriptions))]
        EmailTextbox = 3,

        [LocalizedDescriptionAttribute("MultilineTextbox", typeof(FieldControlEnumDescriptions))]
        MultilineTextbox = 4,

        /// <summary>
        /// Value 5 is unassigned, so TelephoneNumberTextbox is 6 and an integer 5 cast to this enum
        /// matches no member.
        /// </summary>
        [LocalizedDescriptionAttribute("TelephoneNumberTextbox", typeof(FieldControlEnumDescriptions))]
        TelephoneNumberTextbox = 6,

        [LocalizedDescriptionAttribute("RadioButtonList", typeof(FieldControlEnumDescriptions))]
        RadioButtonList = 7,

        [LocalizedDescriptionAttribute("CheckboxList", typeof(FieldControlEnumDescriptions))]
        CheckboxList = 8,

        [LocalizedDescriptionAttribute("Dropdown", typeof(FieldControlEnumDescriptions))]
        Dropdown = 9,

        [LocalizedDescriptionAttribute("DatePicker", typeof(FieldControlEnumDescriptions))]
        DatePicker = 10,

        [LocalizedDescriptionAttribute("Header1", typeof(FieldControlEnumDescriptions))]
        Header1 = 11,

        [LocalizedDescriptionAttribute("Header2", typeof(FieldControlEnumDescriptions))]
        Header2 = 12,

        /// <summary>
        /// CountrySelector at 13 sits between Header2 at 12 and Header3 at 14, so the header values
        /// are not contiguous. A range check over 11 to 14 would also take in CountrySelector.
        /// </summary>
        [LocalizedDescriptionAttribute("CountrySelector", typeof(FieldControlEnumDescriptions))]
        CountrySelector = 13,

        [LocalizedDescriptionAttribute("Header3", typeof(FieldControlEnumDescriptions))]
        Header3 = 14
    }
}

/*
 * Lists the input control kinds that a ticket field can use, numbered 0 to 7. Each member has a
 * LocalizedDescription key equal to its member name.
 */
using Prirerix.Common.Enumerations.Resources.TicketFieldControlEnumDescriptions;
using Prirerix.Common.Utilities.Enumerations.Attributes;

namespace Prirerix.Common.Enumerations
{
	public enum TicketFieldControlEnum
	{
		/// <summary>
		/// RadioButtonList is 0, so an unset TicketFieldControlEnum reads as RadioButtonList.
		/// </summary>
		[LocalizedDescription("RadioButtonList", typeof(TicketFieldControlEnumDescriptions))]
		RadioButtonList = 0,

        [LocalizedDescription("CheckboxList", typeof(TicketFieldControlEnumDescriptions))]
        CheckboxList = 1,

        [LocalizedDescription("Dropdown", typeof(TicketFieldControlEnumDescriptions))]
        Dropdown = 2,

        [LocalizedDescription("Textbox", typeof(TicketFieldControlEnumDescriptions))]
        Textbox = 3,

        [LocalizedDescription("MultilineTextbox", typeof(TicketFieldControlEnumDescriptions))]
        MultilineTextbox = 4,

        /// <summary>
        /// EmailTextbox (5) and TelephoneNumberTextbox (6) are separate members from Textbox (3),
        /// so a check for Textbox alone does not match them.
        /// </summary>
        [LocalizedDescription("EmailTextbox", typeof(TicketFieldControlEnumDescriptions))]
        EmailTextbox = 5,

        [LocalizedDescription("TelephoneNumberTextbox", typeof(TicketFieldControlEnumDescriptions))]
        TelephoneNumberTextbox = 6,

        [LocalizedDescription("TextLabel", typeof(TicketFieldControlEnumDescriptions))]
        TextLabel = 7
    }
}

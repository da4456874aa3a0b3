/*
 * Holds a single template member whose description key comes from TicketTemplateEnumDescriptions
 * rather than an EmailTemplate resource class.
 */
using Prirerix.Common.Enumerations.Resources.TicketTemplateEnumDescriptions;
using Prirerix.Common.Utilities.Enumerations.Attributes;

namespace Prirerix.Common.Enumerations
{
    public enum EmailTemplateEnum
    {
        [LocalizedDescriptionAttribute("infomail_bestellung", typeof(TicketTemplateEnumDescriptions))]
        infomail_bestellung = 1
    }
}

/*
 * Describes extra input fields on a ticket type: the control used, an optional target
 * TicketFieldEnum, whether input is required, sort position, titles keyed by an int, and options.
 * Each option carries its own sort position, int-keyed values and a flag for option text.
 */
using Prirerix.Common.Enumerations;

namespace Prirerix.PCClient.Models
{
    public class AdditionalTicketTypeField
    {
        public TicketFieldControlEnum FieldControl { get; set; }
        public TicketFieldEnum? SaveToField { get; set; }
        public bool IsMandatory { get; set; }
        public int SortOrder { get; set; }
        /// <summary>
        /// Title holds one string per integer key, so lookups must check the key exists.
        /// </summary>
        public IDictionary<int, string> Title { get; set; }
        public IList<AdditionalTicketTypeFieldOption> Options { get; set; }
    }

    public class AdditionalTicketTypeFieldOption
    {
        public bool HasOptionText { get; set; }
        public int SortOrder { get; set; }
        public IDictionary<int, string> OptionValues { get; set; }
    }
}

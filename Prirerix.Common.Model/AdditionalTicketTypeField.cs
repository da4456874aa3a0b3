/*
 * Same shape as the extra event field, but for ticket types: SaveToField targets a ticket field
 * instead of a form field, and options use the ticket-type option class.
 */
using System.Collections.Generic;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Model.Interfaces;

namespace Prirerix.Common.Model;

public class AdditionalTicketTypeField : IAdditionalTicketTypeField
{
    public TicketFieldControlEnum FieldControl { get; set; }

    public TicketFieldEnum? SaveToField { get; set; }

    public bool IsMandatory { get; set; }

    public int SortOrder { get; set; }
    public IDictionary<int, string> Title { get; set; }

    public IList<AdditionalTicketTypeFieldOption> Options { get; set; }
}

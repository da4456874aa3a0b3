/*
 * Describes one configurable extra input for an event: control kind, optional target form field,
 * required flag, sort position, titles keyed by integer, and selectable options.
 */
using System.Collections.Generic;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Model.Interfaces;

namespace Prirerix.Common.Model;

public class AdditionalEventField : IAdditionalEventField
{
    public TicketFieldControlEnum FieldControl { get; set; }

    public FormToolFieldEnum? SaveToField { get; set; }

    public bool IsMandatory { get; set; }

    public int SortOrder { get; set; }
    public IDictionary<int, string> Title { get; set; }

    public IList<AdditionalEventFieldOption> Options { get; set; }
}

/*
 * One choice within an extra ticket-type field, mirroring the event field option: sort position,
 * integer-keyed values and an option-text flag.
 */
using System.Collections.Generic;
using Prirerix.Common.Model.Interfaces;

namespace Prirerix.Common.Model;

public class AdditionalTicketTypeFieldOption : IAdditionalTicketTypeFieldOption
{
    public bool HasOptionText { get; set; }

    public int SortOrder { get; set; }

    public IDictionary<int, string> OptionValues { get; set; }
}

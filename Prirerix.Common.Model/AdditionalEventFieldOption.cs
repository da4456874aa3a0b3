/*
 * One choice within an extra event field: its sort position, integer-keyed values, and whether it
 * carries option text.
 */
using Prirerix.Common.Model.Interfaces;
using System.Collections.Generic;

namespace Prirerix.Common.Model;

public class AdditionalEventFieldOption : IAdditionalEventFieldOption
{
    public bool HasOptionText { get; set; }

    public int SortOrder { get; set; }

    public IDictionary<int, string> OptionValues { get; set; }
}

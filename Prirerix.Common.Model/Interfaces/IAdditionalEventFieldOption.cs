/*
 * Contract for one option of an additional event field, with a sort order and int-keyed values.
 */
using System.Collections.Generic;

namespace Prirerix.Common.Model.Interfaces
{
    public interface IAdditionalEventFieldOption : IBaseEntity
    {
        bool HasOptionText { get; set; }

        int SortOrder { get; set; }

        IDictionary<int, string>? OptionValues { get; set; }
    }
}

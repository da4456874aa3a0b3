/*
 * Contract for an extra event form field. It holds the control kind, an optional target form-tool
 * field, a mandatory flag, a sort position, int-keyed titles and an option list.
 */
using System.Collections.Generic;
using Prirerix.Common.Enumerations;

namespace Prirerix.Common.Model.Interfaces
{
    public interface IAdditionalEventField : IBaseEntity
    {
        TicketFieldControlEnum FieldControl { get; set; }

        FormToolFieldEnum? SaveToField { get; set; }

        bool IsMandatory { get; set; }

        int SortOrder { get; set; }

        IDictionary<int, string>? Title { get; set; }

        IList<AdditionalEventFieldOption>? Options { get; set; }
    }
}

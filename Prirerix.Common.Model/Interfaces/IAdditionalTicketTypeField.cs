/*
 * Ticket-type counterpart of the additional event field contract. The only difference is that
 * SaveToField names a TicketFieldEnum member instead of a form-tool field.
 */
using System.Collections.Generic;
using Prirerix.Common.Enumerations;

namespace Prirerix.Common.Model.Interfaces
{
    public interface IAdditionalTicketTypeField : IBaseEntity
    {
        TicketFieldControlEnum FieldControl { get; set; }

        TicketFieldEnum? SaveToField { get; set; }

        bool IsMandatory { get; set; }

        int SortOrder { get; set; }

        IDictionary<int, string>? Title { get; set; }

        IList<AdditionalTicketTypeFieldOption>? Options { get; set; }
    }
}

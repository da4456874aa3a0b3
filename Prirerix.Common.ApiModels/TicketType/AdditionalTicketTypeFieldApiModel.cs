/*
 * Additional per-ticket-type form field: control kind, optional target field to save into,
 * mandatory flag, sort order, int-keyed titles and option entities; it also implements
 * IAdditionalTicketTypeField.
 */
using System.Collections.Generic;
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Model.Interfaces;

namespace Prirerix.Common.ApiModels.TicketType
{
    public class AdditionalTicketTypeFieldApiModel : BaseApiModel, IAdditionalTicketTypeField
    {
        public TicketFieldControlEnum FieldControl { get; set; }

        public TicketFieldEnum? SaveToField { get; set; }

        public bool IsMandatory { get; set; }

        public int SortOrder { get; set; }

        public IDictionary<int, string> Title { get; set; }

        public IList<Model.AdditionalTicketTypeFieldOption> Options { get; set; }
    }
}

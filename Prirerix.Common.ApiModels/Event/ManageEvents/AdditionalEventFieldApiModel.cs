/*
 * Carries the definition of one additional event field through the API and implements
 * IAdditionalEventField, so it can be used wherever that interface is expected.
 */
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Model;
using Prirerix.Common.Model.Interfaces;

namespace Prirerix.Common.ApiModels.Event.ManageEvents;

public class AdditionalEventFieldApiModel : BaseApiModel, IAdditionalEventField
{
    /// <summary>
    /// Starts as null despite its non-nullable type, so a caller must assign it, and Options below,
    /// before reading.
    /// </summary>
    public IDictionary<int, string> Title { get; set; } = null!; 
    public TicketFieldControlEnum FieldControl { get; set; }
    public FormToolFieldEnum? SaveToField { get; set; }
    public bool IsMandatory { get; set; }
    public int SortOrder { get; set; }

    public IList<AdditionalEventFieldOption> Options { get; set; } = null!;
}

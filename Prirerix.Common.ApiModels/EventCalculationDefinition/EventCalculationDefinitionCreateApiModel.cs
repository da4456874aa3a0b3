using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Enumerations;

namespace Prirerix.Common.ApiModels.EventCalculationDefinition
{
    /// <summary>
    /// Define Event Definition API model
    /// </summary>
    public class EventCalculationDefinitionCreateApiModel : ApiModels.Base.EventCalculationDefinitionApiModel
    {
        /// <summary>
        /// Only values defined in TenantEnum pass validation.
        /// </summary>
        [EnumDataType(typeof(TenantEnum))]
        public int TenantId { get; set; }

        public EventCalculationDefinitionCreateApiModel()
        {
        }

        /// <summary>
        /// Constructor that maps an EventCalculationDefinition to an EventCalculationDefinition API Model
        /// </summary>
        public EventCalculationDefinitionCreateApiModel(Model.EventCalculationDefinition eventCalculationDefinition) : base(eventCalculationDefinition)
        {
            TenantId = eventCalculationDefinition.TenantId;
        }

    }
}

using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Enumerations;

namespace Prirerix.Common.ApiModels.EventCalculationDefinition
{
    /// <summary>
    /// Event Calculation Definition API model
    /// </summary>
    public class EventCalculationDefinitionApiModel : ApiModels.Base.EventCalculationDefinitionApiModel
    {
        /// <summary>
        /// An id below 1 fails validation, so this model cannot carry an unsaved definition.
        /// </summary>
        [Range(1, int.MaxValue)]
        public int Id { get; set; }

        /// <summary>
        /// TenantId has no enum validation here, unlike on the create model.
        /// </summary>
        public int TenantId { get; set; }

        public EventCalculationDefinitionApiModel()
        {
        }

        /// <summary>
        /// Constructor that maps an EventCalculationDefinition to an EventCalculationDefinition API model
        /// </summary>
        public EventCalculationDefinitionApiModel(Model.EventCalculationDefinition eventCalculationDefinition) : base(eventCalculationDefinition)
        {
            Id = eventCalculationDefinition.Id;
            TenantId = eventCalculationDefinition.TenantId;
        }

    }
}

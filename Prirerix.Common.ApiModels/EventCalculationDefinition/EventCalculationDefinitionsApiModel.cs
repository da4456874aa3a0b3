using System.Collections.Generic;

namespace Prirerix.Common.ApiModels.EventCalculationDefinition
{
    /// <summary>
    /// Event Calculation Definition API model
    /// </summary>
    public class EventCalculationDefinitionsApiModel
    {
        /// <summary>
        /// A wrapper for the list of definitions.
        /// </summary>
        public IList<EventCalculationDefinitionApiModel> EventCalculationDefinitions { get; set; }
    }
}

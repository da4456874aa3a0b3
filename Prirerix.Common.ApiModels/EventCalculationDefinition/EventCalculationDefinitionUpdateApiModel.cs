/*
 * Uses the base event calculation definition fields unchanged and adds neither the identifier nor
 * the tenant that the read and create models carry.
 */
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Enumerations;

namespace Prirerix.Common.ApiModels.EventCalculationDefinition
{
    /// <summary>
    /// Event Calculation Definition API model
    /// </summary>
    public class EventCalculationDefinitionUpdateApiModel : ApiModels.Base.EventCalculationDefinitionApiModel
    {
        public EventCalculationDefinitionUpdateApiModel()
        {
        }
    }
}

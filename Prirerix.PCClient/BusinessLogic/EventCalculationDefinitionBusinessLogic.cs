/*
 * Passes calculation-definition queries to the repository and pulls definitions from the VellaTro
 * API into it. The sync asks the API for at most 100 definitions from offset 0, which the optional
 * organizer and event ids can narrow. Each definition goes into an insert batch or an update
 * batch, depending on whether its id is already stored under the same filter. Nothing is written
 * or committed when there is no connection or the API returns no definitions.
 */
using Prirerix.Common.ApiModels.EventCalculationDefinition;
using Prirerix.Common.Enumerations;
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Models.Extensions;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.BusinessLogic;

public class EventCalculationDefinitionBusinessLogic : IEventCalculationDefinitionBusinessLogic
{
    private readonly VellaTro _vellaTro;
    private readonly IEventCalculationDefinitionRepository _eventCalculationDefinitionRepository;

    public EventCalculationDefinitionBusinessLogic(
        VellaTro vellaTro,
        IEventCalculationDefinitionRepository eventCalculationDefinitionRepository)
    {
        _vellaTro = vellaTro;
        _eventCalculationDefinitionRepository = eventCalculationDefinitionRepository;
    }


    /// <summary>
    /// Null filter arguments are passed on unchanged, and the repository decides how they narrow
    /// the result.
    /// </summary>
    public IList<EventCalculationDefinition> GetEventCalculationsByDefault(int organizerId, int eventId, int tenantId,
        string? currency = null, decimal? price = null, PaymentTypeEnum? paymentType = null)
    {
        return _eventCalculationDefinitionRepository
            .GetEventCalculationsByDefault(organizerId, eventId, tenantId, currency, price, paymentType);
    }

    public IDictionary<int, EventCalculationDefinition> GetEventCalculationsByEvent(
        IDictionary<int, int> eventAndOrganizerIds, int tenantId, string? currency = null, decimal? price = null,
        PaymentTypeEnum? paymentType = null)
    {
        return _eventCalculationDefinitionRepository
            .GetEventCalculationsByEvent(eventAndOrganizerIds, tenantId, currency, price, paymentType);
    }

    public async Task SyncEventCalculateDefinitions(int? organizerId = null, int? eventId = null)
    {
        if (!_vellaTro.HasConnectionToApi)
        {
            return;
        }
        
        var eventCalculationDefinitions =
            await _vellaTro.GetEventCalculateDefinitions(organizerId, eventId, 100, 0);

        // This property pattern is true only when the response is non-null and holds at least one
        // definition.
        if (eventCalculationDefinitions is { EventCalculationDefinitions.Count: > 0 })
        {
            // Local rows are loaded with the same organizer and event filter. Only ids in that
            // result count as existing.
            var ecdFromDb = _eventCalculationDefinitionRepository.EventCalculateDefinitions(organizerId, eventId);

            // A null repository result is treated as no stored rows, so every fetched definition
            // becomes an insert.
            var existingEventCalculationDefinitions = ecdFromDb == null
                ? new Dictionary<int, EventCalculationDefinition>()
                : ecdFromDb.ToDictionary(ecd => ecd.Id, ecd => ecd);

            var newEventCalculationDefinitions = new List<EventCalculationDefinition>();
            var updateEventCalculationDefinitions = new List<EventCalculationDefinition>();

            foreach (var ecd in eventCalculationDefinitions.EventCalculationDefinitions)
            {
                // Both paths map onto a fresh instance. The stored rows are used only to choose
                // between insert and update by id.
                var eventCalculationDefinition = new EventCalculationDefinition();

                eventCalculationDefinition.MapEventCalculationDefinitionApiModel(ecd);

                if (existingEventCalculationDefinitions.ContainsKey(ecd.Id))
                {
                    updateEventCalculationDefinitions.Add(eventCalculationDefinition);
                }
                else
                {
                    newEventCalculationDefinitions.Add(eventCalculationDefinition);
                }
            }

            if (newEventCalculationDefinitions.Count > 0)
            {
                _eventCalculationDefinitionRepository.InsertEventCalculationDefinitions(newEventCalculationDefinitions);
            }

            if (updateEventCalculationDefinitions.Count > 0)
            {
                _eventCalculationDefinitionRepository.UpdateEventCalculationDefinitions(updateEventCalculationDefinitions);
            }

            // One commit covers both batches, and it runs only when the API returned at least one
            // definition.
            _eventCalculationDefinitionRepository.Commit();
        }
    }
}

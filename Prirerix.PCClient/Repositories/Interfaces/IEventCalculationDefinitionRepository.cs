/*
 * Declares storage and queries of event calculation definitions alongside single and batch insert
 * and update. One query filters by organizer, event and tenant, with currency, price and payment
 * type optional. Another takes a map of event ids to organizer ids and returns one definition per
 * int key, and a third has every filter optional.
 */
using Prirerix.Common.Enumerations;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces;

public interface IEventCalculationDefinitionRepository : IPcClientRepository
{
    void InsertEventCalculationDefinitions(IList<EventCalculationDefinition> eventCalculationDefinitions);
    void InsertEventCalculationDefinition(EventCalculationDefinition eventCalculationDefinition);
    void UpdateEventCalculationDefinitions(IList<EventCalculationDefinition> eventCalculationDefinitions);
    void UpdateEventCalculationDefinition(EventCalculationDefinition eventCalculationDefinition);

    IList<EventCalculationDefinition> GetEventCalculationsByDefault(int organizerId, int eventId, int tenantId,
        string? currency = null, decimal? price = null, PaymentTypeEnum? paymentType = null);

    /// <summary>
    /// Per its parameter name, the input dictionary pairs event ids with organizer ids. The tenant
    /// id is required.
    /// </summary>
    IDictionary<int, EventCalculationDefinition> GetEventCalculationsByEvent(
        IDictionary<int, int> eventAndOrganizerIds, int tenantId, string? currency = null, decimal? price = null,
        PaymentTypeEnum? paymentType = null);

    /// <summary>
    /// All three filters are nullable with null defaults, so the method can be called with no
    /// arguments.
    /// </summary>
    IList<EventCalculationDefinition> EventCalculateDefinitions(int? organizerId = null, int? eventId = null,
        int? tenantId = null);
}

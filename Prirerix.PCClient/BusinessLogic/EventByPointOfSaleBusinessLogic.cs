/*
 * Rebuilds the links between one event and its points of sale from the VellaTro API. A
 * point-of-sale id that is not stored yet gets a stub row flagged HasToBeSynchronized. These stubs
 * are committed before the links are replaced, so every link row points at a stored point of sale.
 * The event's old links are then deleted and the new set inserted, so the stored links match the
 * API response.
 */
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.BusinessLogic;

public class EventByPointOfSaleBusinessLogic : IEventByPointOfSaleBusinessLogic
{
    private readonly VellaTro _vellaTro;
    private readonly IEventByPointOfSaleRepository _eventByPointOfSaleRepository;
    private readonly IPointOfSaleRepository _pointOfSaleRepository;

    public EventByPointOfSaleBusinessLogic(
        VellaTro vellaTro,
        IEventByPointOfSaleRepository eventByPointOfSaleRepository,
        IPointOfSaleRepository pointOfSaleRepository)
    {
        _vellaTro = vellaTro;
        _eventByPointOfSaleRepository = eventByPointOfSaleRepository;
        _pointOfSaleRepository = pointOfSaleRepository;
    }

    public async Task SyncEventByPointOfSales(int eventId)
    {
        if (!_vellaTro.HasConnectionToApi)
        {
            return;
        }
        
        var posIds = await _vellaTro.GetAllPosByEventId(eventId);

        var eventByPointOfSales = new List<EventByPointOfSale>();
        
        // A null or empty id list skips this block but still reaches the delete below, which
        // clears all of the event's links.
        if (posIds != null && posIds.Count > 0)
        {
            var existingPointOfSales = _pointOfSaleRepository.GetPointsOfSaleByIds(posIds);

            foreach (var pointOfSaleId in posIds)
            {
                eventByPointOfSales.Add(new EventByPointOfSale()
                {
                    PointOfSaleId = pointOfSaleId,
                    EventId = eventId
                });
                
                if (existingPointOfSales.ContainsKey(pointOfSaleId) == false)
                {
                    // The stub carries only the id. HasToBeSynchronized marks it as pending, so
                    // its other fields are filled by a later sync.
                    _pointOfSaleRepository.InsertPointOfSale(new PointOfSale()
                    {
                        Id = pointOfSaleId,
                        HasToBeSynchronized = true
                    });
                }
            }
        }

        _pointOfSaleRepository.Commit();

        // Deleting first makes the inserted list the event's complete set of links, with no
        // leftovers from earlier syncs.
        _eventByPointOfSaleRepository.DeleteEventByPointOfSales(eventId);

        if (eventByPointOfSales.Any())
        {
            _eventByPointOfSaleRepository.InsertEventByPointOfSales(eventByPointOfSales);
        }
        
        _eventByPointOfSaleRepository.Commit();
    }

    public IDictionary<int, List<int>> GetPointOfSaleIdsGroupByEvent(IList<int> eventIds)
    {
        return _eventByPointOfSaleRepository.GetPointOfSaleIdsGroupByEvent(eventIds);
    }
}

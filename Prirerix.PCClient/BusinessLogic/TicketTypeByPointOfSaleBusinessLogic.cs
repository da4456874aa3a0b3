/*
 * Rebuilds the links between an event's ticket types and points of sale from the service's list.
 * Links are kept only for ticket types already stored locally. A point of sale named by a kept
 * link but not stored yet is added as a bare row flagged for a later sync. The old links of every
 * local ticket type of the event are then deleted, and the new set is inserted under a single
 * commit.
 */
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.BusinessLogic
{
    public class TicketTypeByPointOfSaleBusinessLogic : ITicketTypeByPointOfSaleBusinessLogic
    {
        private readonly VellaTro _vellaTro;
        private readonly ITicketTypeByPointOfSaleRepository _ticketTypeByPointOfSaleRepository;
        private readonly IPointOfSaleRepository _pointOfSaleRepository;
        private readonly ITicketTypeRepository _ticketTypeRepository;

        public TicketTypeByPointOfSaleBusinessLogic(VellaTro vellaTro, 
            ITicketTypeByPointOfSaleRepository ticketTypeByPointOfSaleRepository,
            IPointOfSaleRepository pointOfSaleRepository, 
            ITicketTypeRepository ticketTypeRepository)
        {
            _vellaTro = vellaTro;
            _ticketTypeByPointOfSaleRepository = ticketTypeByPointOfSaleRepository;
            _pointOfSaleRepository = pointOfSaleRepository;
            _ticketTypeRepository = ticketTypeRepository;
        }

        /// <summary>
        /// Returns untouched when offline or when the event has no local ticket types. Past that
        /// point, a null or empty response still runs the delete, so the event ends with no links.
        /// </summary>
        public async Task SyncTicketTypeByPointOfSales(int eventId)
        {
            if (!_vellaTro.HasConnectionToApi)
                return;

            // Obtener IDs de tipos de entrada en la base local.
            IList<int> ticketTypeIdInLocal = _ticketTypeRepository.GetTicketTypeIdsOfEvent([eventId]);

            if (ticketTypeIdInLocal == null || ticketTypeIdInLocal.Count == 0)
                return;

            // Obtiene TicketTypePos por el evento dado.
            Prirerix.Common.ApiModels.TicketTypeByPointOfSale.TicketTypePosListApiModel ticketTypePosListApi =
                await _vellaTro.GetAllTicketTypePosByEventId(eventId);

  
            var ticketTypeByPointOfSalesToInsert = new List<Models.TicketTypeByPointOfSale>();
            // Points of sale for all listed pairs are fetched in one call, including pairs whose
            // ticket type will be skipped.
            if (ticketTypePosListApi != null && ticketTypePosListApi.PosList.Count > 0)
            {
                IDictionary<int, PointOfSale> localPointsOfSale = null;
                List<int> pointOfSaleIds = ticketTypePosListApi.PosList.Select(pos => pos.PointOfSaleId).ToList();
                localPointsOfSale = _pointOfSaleRepository.GetPointsOfSaleByIds(pointOfSaleIds);

                foreach (var ticketTypePosApi in ticketTypePosListApi.PosList)
                {
                    // Pairs for ticket types not in the local store are dropped. Example: with
                    // local ids 4 and 5, and pairs (pos 1, tt 4) and (pos 2, tt 9), only the first
                    // link is kept.
                    if (ticketTypeIdInLocal.Contains(ticketTypePosApi.TicketTypeId))
                    {
                        ticketTypeByPointOfSalesToInsert.Add(new Models.TicketTypeByPointOfSale
                        {
                            PointOfSaleId = ticketTypePosApi.PointOfSaleId,
                            TicketTypeId = ticketTypePosApi.TicketTypeId
                        });

                        if (!localPointsOfSale.ContainsKey(ticketTypePosApi.PointOfSaleId))
                        {
                            // Only Id and HasToBeSynchronized are set; the flag leaves the rest of
                            // the point of sale to be filled by a later sync. It is committed
                            // right away and added to the dictionary, so the same point of sale
                            // listed again is not inserted twice.
                            var newPointOfSale = new Models.PointOfSale { 
                                Id = ticketTypePosApi.PointOfSaleId, 
                                HasToBeSynchronized = true
                            };

                            _pointOfSaleRepository.InsertPointOfSale(newPointOfSale);

                            _pointOfSaleRepository.Commit();

                            localPointsOfSale.Add(newPointOfSale.Id, newPointOfSale);
                        }
                    }
                }
            }

            // The ticket type ids are read again here; the deletes and the following insert are
            // saved by the one commit below.
            foreach (int ticketTypeId in _ticketTypeRepository.GetTicketTypeIdsOfEvent([eventId]))
            {
                _ticketTypeByPointOfSaleRepository.DeleteTicketTypeByPointOfSales(ticketTypeId);
            }

            if (ticketTypeByPointOfSalesToInsert.Any())
                _ticketTypeByPointOfSaleRepository.InsertTicketTypeByPointOfSales(ticketTypeByPointOfSalesToInsert);

            _ticketTypeByPointOfSaleRepository.Commit();
        }

        public IDictionary<int, List<int>> GetTicketTypePointOfSaleIdsByTicketTypeIds(IList<int> ticketTypeIds)
        {
            return _ticketTypeByPointOfSaleRepository.GetTicketTypePointOfSaleIdsByTicketTypeIds(ticketTypeIds);
        }
    }
}

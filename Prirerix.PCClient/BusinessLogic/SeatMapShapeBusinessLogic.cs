/*
 * Copies the seat map shapes returned by the API into the local repository. It loads the stored
 * rows for the returned ids, then maps each API model onto the stored row or onto a new entity.
 * New and changed rows are written as two separate batches, each with its own commit. Nothing
 * happens when the API is unreachable or returns no shapes.
 */
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Models.Extensions;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.BusinessLogic
{
    public class SeatMapShapeBusinessLogic : ISeatMapShapeBusinessLogic
    {
        readonly VellaTro _vellaTro;
        readonly ISeatMapShapeRepository _seatMapShapeRepository;
        readonly ILocationInfoRepository _locationInfoRepository;

        public SeatMapShapeBusinessLogic(VellaTro vellaTro, ISeatMapShapeRepository seatMapShapeRepository)
        {
            _vellaTro = vellaTro;
            _seatMapShapeRepository = seatMapShapeRepository;
        }

        public async Task SyncSeatMapShape()
        {
            // Offline, the local data is left as it is and the task completes at once.
            if (!_vellaTro.HasConnectionToApi) return;

            var seatMapShapeList = await _vellaTro.GetSeatMapShapes();
            if (seatMapShapeList != null && seatMapShapeList.Count > 0)
            {
                // Distinct gives the repository each id only once. Ids that repeat in the response
                // are handled by the lookup update in the else branch.
                var ids = seatMapShapeList.Select(ss => ss.Id).Distinct().ToList();

                var seatMapShapes = _seatMapShapeRepository.GetSeatMapShapesByIds(ids);

                var seatMapShapesToBeUpdated = new List<SeatMapShape>();
                var seatMapShapesToBeInserted = new List<SeatMapShape>();

                foreach (var responseSeatMapShape in seatMapShapeList)
                {
                    // The repository result is keyed by shape id, so each API model is matched to
                    // at most one stored entity.
                    if (seatMapShapes.TryGetValue(responseSeatMapShape.Id, out var seatMapShape))
                    {
                        seatMapShape.MapSeatMapShapeApiModel(responseSeatMapShape);
                        seatMapShapesToBeUpdated.Add(seatMapShape);
                    }
                    else
                    {
                        seatMapShape = new SeatMapShape();
                        seatMapShape.MapSeatMapShapeApiModel(responseSeatMapShape);
                        seatMapShapesToBeInserted.Add(seatMapShape);
                        // Adding the new entity to the lookup means a later duplicate id in the
                        // same response updates it instead of inserting it twice. For ids [5, 5]
                        // with 5 not stored, the first 5 is queued for insert and the second maps
                        // onto that same object and queues it for update.
                        seatMapShapes.Add(responseSeatMapShape.Id, seatMapShape);
                    }
                }

                // Inserts are committed before updates, so an entity that a duplicate id queued in
                // both lists already exists when the update runs.
                if (seatMapShapesToBeInserted.Count > 0)
                {
                    _seatMapShapeRepository.InsertSeatMapShapes(seatMapShapesToBeInserted);
                    _seatMapShapeRepository.Commit();
                }

                if (seatMapShapesToBeUpdated.Count > 0)
                {
                    _seatMapShapeRepository.UpdateSeatMapShapes(seatMapShapesToBeUpdated);
                    _seatMapShapeRepository.Commit();
                }
            }
        }
    }
}

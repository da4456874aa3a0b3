/*
 * Fetches a live snapshot of seat occupancy for one event from the API and indexes it by seat id.
 * Nothing is stored locally.
 */
using Prirerix.Common.ApiModels.SeatOccupancy;
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.BusinessLogic.Interfaces;

namespace Prirerix.PCClient.BusinessLogic
{
    public class SeatOccupancyBusinessLogic : ISeatOccupancyBusinessLogic
    {
        readonly VellaTro _vellaTro;
        public SeatOccupancyBusinessLogic(VellaTro vellaTro)
        {
            _vellaTro = vellaTro;
        }

        public IDictionary<int, SeatOccupancyApiModel> GetSeatOccupanciesOfEvent(int eventId)
        {

            // Callers get null both offline and when the API returns nothing, so the two cases
            // look the same.
            if (!_vellaTro.HasConnectionToApi) return null;

            // Blocks the calling thread until the API call finishes. Running it through Task.Run
            // keeps its continuations off the caller's synchronization context.
            var seatOccupancies = Task.Run(() => _vellaTro.GetSeatOccupanciesOfEvent(eventId)).Result;
            if (seatOccupancies == null
                ) return null;

            // ToDictionary throws ArgumentException if two entries share a SeatId.
            return seatOccupancies.ToDictionary(so => so.SeatId);
        }
    }
}

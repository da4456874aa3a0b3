/*
 * Fetches the seats of one zone, optionally for an event, directly from the server through
 * _vellaTro, blocking until the answer arrives; when offline it returns null and reads nothing
 * locally.
 */
using System.Threading.Tasks;
using Prirerix.Common.ApiModels.SeatMap;
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.BusinessLogic
{
    public class SeatBusinessLogic : ISeatBusinessLogic
    {
        private readonly VellaTro _vellaTro;

        public SeatBusinessLogic(VellaTro vellaTro)
        {
            _vellaTro = vellaTro;
        }

        public SeatsApiModel GetSeatsOfZone(int zoneId, int? eventId)
        {
            if(_vellaTro.HasConnectionToApi)
            {
                return Task.Run(() => _vellaTro.GetSeatsOfZone(zoneId, eventId)).Result;
            }
            return null;
        }
    }
}

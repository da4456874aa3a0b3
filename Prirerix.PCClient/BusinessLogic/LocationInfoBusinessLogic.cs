/*
 * Gives read access to stored location infos; both methods return what the local repository holds
 * and make no API calls.
 */
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.BusinessLogic
{
    public class LocationInfoBusinessLogic : ILocationInfoBusinessLogic
    {
        private readonly Common.VellaTro.VellaTro _vellaTro;

        private readonly ILocationInfoRepository _locationInfoRepository;

        public LocationInfoBusinessLogic(Common.VellaTro.VellaTro vellaTro, ILocationInfoRepository locationInfoRepository)
        {
            _vellaTro = vellaTro;
            _locationInfoRepository = locationInfoRepository;
        }

        /// <summary>
        /// The result is a dictionary keyed by location info id, the same repository lookup
        /// LocationBusinessLogic uses to tell stored infos from new ones.
        /// </summary>
        public IDictionary<int, LocationInfo> GetLocationInfosByIds(IList<int> locationInfoIds)
        {
            return _locationInfoRepository.GetLocationInfosByIds(locationInfoIds);
        }

        public IList<LocationInfo> GetLocationInfosByLocationId(int locationId)
        {
            return _locationInfoRepository.GetLocationInfosByLocationId(locationId);
        }
    }
}

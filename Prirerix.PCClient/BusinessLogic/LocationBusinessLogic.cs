/*
 * Copies location data from the API into the local database. SyncLocation returns without writing
 * anything when there is no API connection or the API returns no location. Otherwise it updates
 * the stored location or inserts a new one, stamps LastTimeSynchronized and commits, then syncs
 * that location's infos. SyncLocationInfosOfLocation sorts the API's infos into inserts and
 * updates by looking their ids up locally. It then writes each group in one call and commits once.
 */
using Prirerix.Common.ApiModels.Location;
using Prirerix.Common.ApiModels.LocationInfo;
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Models.Extensions;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.BusinessLogic
{
    public class LocationBusinessLogic : ILocationBusinessLogic
    {
        private readonly Prirerix.Common.VellaTro.VellaTro _vellaTro;
        private readonly ILocationRepository _locationRepository;
        private readonly ILocationInfoRepository _locationInfoRepository;

        public LocationBusinessLogic(Common.VellaTro.VellaTro vellaTro, ILocationRepository locationRepository, ILocationInfoRepository locationInfoRepository)
        {
            _vellaTro = vellaTro;
            _locationRepository = locationRepository;
            _locationInfoRepository = locationInfoRepository;
        }

        public async Task SyncLocation(int locationId)
        {
            if (!_vellaTro.HasConnectionToApi)
                return;

            var locationApiModel = await _vellaTro.GetLocation(locationId);
            if (locationApiModel == null)
                return;

            var location = _locationRepository.GetLocation(locationId);
            // The flag is captured before location is replaced by a new object, because afterwards
            // location is never null and could no longer tell an insert from an update.
            var locationWasInDatabase = location != null;
            if (location == null)
            {
                location = new Location();
            }
            location.MapLocationApiModel(locationApiModel);
            location.LastTimeSynchronized = DateTime.Now;
            if (locationWasInDatabase)
            {
                _locationRepository.UpdateLocation(location);
            }
            else
            {
                _locationRepository.InsertLocation(location);
            }
            _locationRepository.Commit();

            // Location infos are fetched only after the location itself has been committed, using
            // the Id of the object just saved.
            await SyncLocationInfosOfLocation(location.Id);
        }

        public async Task SyncLocationInfosOfLocation(int locationId)
        {
            var locationInfosApiModel = await _vellaTro.GetLocationInfos(locationId);
            if (locationInfosApiModel == null)
                return;

            // An empty list ends the sync with nothing written, and local infos missing from the
            // API response are not removed here.
            if (locationInfosApiModel.LocationInfos.Count == 0)
                return;

            var locationInfoIds = locationInfosApiModel.LocationInfos.Select(ei => ei.Id).ToList();
            // One lookup for all ids returns a dictionary keyed by id, so each API info is matched
            // with ContainsKey rather than a query of its own.
            var localLocationInfos = _locationInfoRepository.GetLocationInfosByIds(locationInfoIds);

            var locationInfosToInsert = new List<LocationInfo>();
            var locationInfosToUpdate = new List<LocationInfo>();

            foreach (var ei in locationInfosApiModel.LocationInfos)
            {
                var locationInfoWasInDatabase = localLocationInfos.ContainsKey(ei.Id);
                // Example: with API ids 4 and 7 and only 4 stored locally, info 4 is mapped onto
                // its stored object and updated, while 7 gets a new LocationInfo and is inserted.
                var locationInfo = locationInfoWasInDatabase ? localLocationInfos[ei.Id] : new LocationInfo();

                locationInfo.MapLocationInfoApiModel(ei);

                if (locationInfoWasInDatabase)
                {
                    locationInfosToUpdate.Add(locationInfo);
                }
                else
                {
                    locationInfosToInsert.Add(locationInfo);
                }
            }

            if (locationInfosToInsert.Any())
            {
                _locationInfoRepository.InsertLocationInfos(locationInfosToInsert);
            }

            if (locationInfosToUpdate.Any())
            {
                _locationInfoRepository.UpdateLocationInfos(locationInfosToUpdate);
            }

            _locationInfoRepository.Commit();
        }

        public Location GetLocation(int locationId)
        {
            return _locationRepository.GetLocation(locationId);
        }

        public IDictionary<int, Location> GetLocationsByIds(IList<int> locationIds, bool includeInfos = false)
        {
            return _locationRepository.GetLocationsByIds(locationIds, includeInfos);
        }

    }
}

/*
 * Declares storage for location info records: single and bulk insert and update, all records of
 * one location, and a lookup by ids returned as a dictionary keyed by int.
 */
using System.Collections.Generic;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces
{
    public interface ILocationInfoRepository : IPcClientRepository
    {
        void InsertLocationInfo(LocationInfo locationInfo);
        void UpdateLocationInfo(LocationInfo locationInfo);
        void InsertLocationInfos(IList<LocationInfo> locationInfos);
        void UpdateLocationInfos(IList<LocationInfo> locationInfos);
        IList<LocationInfo> GetLocationInfosByLocationId(int locationId);
        IDictionary<int, LocationInfo> GetLocationInfosByIds(IList<int> locationInfoIds);
    }
}

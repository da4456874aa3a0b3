/*
 * Declares reads of location info records, either as a list for one location id or as an int-keyed
 * dictionary for a set of ids.
 */
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.BusinessLogic.Interfaces;

public interface ILocationInfoBusinessLogic
{
    IList<LocationInfo> GetLocationInfosByLocationId(int locationId);
    IDictionary<int, LocationInfo> GetLocationInfosByIds(IList<int> locationInfoIds);
}

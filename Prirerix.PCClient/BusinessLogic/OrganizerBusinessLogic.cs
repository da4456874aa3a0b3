/*
 * Keeps the local organizer and address store in step with the remote API and serves organizer
 * lookups from it. When the API is reachable, the organizer list is fetched remotely and each
 * entry, plus its address, is inserted or updated locally before being returned. When it is not,
 * results come from the local repository alone. A separate async path refreshes one organizer's
 * profile and address from the API. Both repositories are written through and committed within
 * each call, so callers need no extra save step.
 */
using Prirerix.Common.VellaTro;
using Prirerix.Common.ApiModels.LoginUser;
using Prirerix.PCClient.Models.Extensions;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Repositories.Interfaces;
using Prirerix.Common.ApiModels.Organizer;
using Prirerix.Common.ApiModels.Address;

namespace Prirerix.PCClient.BusinessLogic
{
    public class OrganizerBusinessLogic : IOrganizerBusinessLogic
    {
        #region Fields
        private readonly VellaTro _vellaTro;
        private readonly IOrganizerRepository _organizerRepository;
        private readonly IAddressRepository _addressRepository;
        #endregion

        #region Constructors
        public OrganizerBusinessLogic(VellaTro vellaTro, IOrganizerRepository organizerRepository, IAddressRepository addressRepository)
        {
            _vellaTro = vellaTro;
            _organizerRepository = organizerRepository;
            _addressRepository = addressRepository;
        }
        #endregion

        #region Api calling methods
        /// <summary>
        /// Returns local entities rather than API models, so callers get the same type whether or
        /// not the API is reachable.
        /// </summary>
        public IList<Organizer> GetOrganizers(string filter)
        {
            if (_vellaTro.HasConnectionToApi)
            {
                // Blocks on the async API call; a failure surfaces here as an AggregateException
                // from Result.
                IList<OrganizerDropdownInfoApiModel> organizerApiModels = Task.Run(() => _vellaTro.GetOrganizersWithRightsOfLoginUser(filter, CancellationToken.None)).Result;

                List<int> addressIds = organizerApiModels.Where(o => o.AddressId != default).Select(o => o.AddressId).Distinct().ToList();
                IDictionary<int, Address> addresses = _addressRepository.GetAddressesByIds(addressIds);

                List<Organizer> organizers = new();
                List<int> organizerIds = organizerApiModels.Select(o => o.Id).Distinct().ToList();
                IDictionary<int, Organizer> organizersDictionary = _organizerRepository.GetOrganizersByIds(organizerIds);
                // Tracks addresses already mapped in this call, so an address shared by several
                // organizers is written once. For example, if organizers 1 and 2 both have
                // AddressId 5, address 5 is mapped only from organizer 1's data.
                HashSet<int> processedAddressIds = new();

                foreach (OrganizerDropdownInfoApiModel organizerApiModel in organizerApiModels)
                {
                    if (organizerApiModel.AddressId != 0 && !processedAddressIds.Contains(organizerApiModel.AddressId))
                    {
                        addresses.TryGetValue(organizerApiModel.AddressId, out Address? address);
                        if (address == null)
                        {
                            address = new Address();
                        }
                        address.MapOrganizerDropdownInfoApiModel(organizerApiModel);
                        address.LastTimeSynchronized = DateTime.Now.AddDays(-7);
                        address.HasToBeSynchronized = false;
                        // The preloaded dictionary, not the null check above, decides between
                        // insert and update, because a freshly created Address is never in it.
                        if (!addresses.ContainsKey(organizerApiModel.AddressId))
                        {
                            _addressRepository.InsertAddress(address);
                        }
                        else
                        {
                            _addressRepository.UpdateAddress(address);
                        }
                        processedAddressIds.Add(organizerApiModel.AddressId);
                    }
                    // Runs on every iteration, including those that skip the address block, so
                    // address writes are committed before the organizer is saved.
                    _addressRepository.Commit();

                    organizersDictionary.TryGetValue(organizerApiModel.Id, out Organizer? organizer);
                    if (organizer == null)
                    {
                        organizer = new Organizer();
                    }
                    organizer.MapOrganizerDropdownInfoApiModel(organizerApiModel);
                    organizer.LastTimeSynchronized = DateTime.Now.AddDays(-7);
                    organizer.HasToBeSynchronized = false;
                    // Checks the id the mapped organizer now holds; a new Organizer gets its id
                    // from the API model through the mapping above.
                    if (!organizersDictionary.ContainsKey(organizer.Id))
                    {
                        _organizerRepository.InsertOrganizer(organizer);
                    }
                    else
                    {
                        _organizerRepository.UpdateOrganizer(organizer);
                    }
                    organizers.Add(organizer);
                }
                _organizerRepository.Commit();

                return organizers;
            }
            else
            {
                // Offline, the same filter is applied to the locally stored organizers only.
                return _organizerRepository.GetOrganizers(filter).ToList();
            }
        }

        public Organizer? GetOrganizerById(int id)
        {
            return _organizerRepository.GetOrganizerById(id, false);
        }

        /// <summary>
        /// Does nothing while offline, or when the API returns no profile for this id.
        /// </summary>
        public async Task SyncOrganizerOfLoginUser(int loginUserOrganizerId)
        {
            if (!_vellaTro.HasConnectionToApi)
            {
                return;
            }

            OrganizerProfileApiModel? organizerProfileApiModel = await _vellaTro.GetOrganizerProfile(loginUserOrganizerId);

            if (organizerProfileApiModel != null)
            {
                Organizer? organizer = _organizerRepository.GetOrganizerById(loginUserOrganizerId, false);
                if (organizer is null)
                {
                    // An organizer missing from the local store is not created here.
                    return;
                }
                organizer.MapOrganizerProfileApiModel(organizerProfileApiModel);
                // Uses the address id as it stands after the profile has been mapped onto the
                // organizer.
                AddressApiModel? addressApiModel = await _vellaTro.GetAddress(organizer.AddressId);
                if (addressApiModel != null)
                {
                    Address? address = _addressRepository.GetAddressById(organizer.AddressId);
                    if (address is null)
                    {
                        // Returning here also skips the organizer update below, so the mapped
                        // profile changes are not saved.
                        return;
                    }
                    address.MapAddressApiModel(addressApiModel);
                    _addressRepository.UpdateAddress(address);
                    _addressRepository.Commit();
                }
                // Still reached when the API returns no address, so the profile update is saved
                // without touching the address.
                _organizerRepository.UpdateOrganizer(organizer);
                _organizerRepository.Commit();
            }
        }
        #endregion
    }
}

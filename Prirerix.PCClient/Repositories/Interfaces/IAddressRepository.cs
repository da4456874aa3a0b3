/*
 * Declares address storage: a nullable lookup by one id or a dictionary lookup by many, single and
 * batch insert and update, and a list of addresses to synchronize. Commit is inherited from
 * IPcClientRepository.
 */
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;

namespace Prirerix.PCClient.Repositories.Interfaces;

public interface IAddressRepository : IPcClientRepository
{
    Address? GetAddressById(int addressId);

    IDictionary<int, Address> GetAddressesByIds(IList<int> addressIds);

    void InsertAddresses(IList<Address> addresses);

    void InsertAddress(Address address);

    void UpdateAddresses(IList<Address> addresses);

    void UpdateAddress(Address address);

    IList<Address> GetAddressesToSynchronize();
}

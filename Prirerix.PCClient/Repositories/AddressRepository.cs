/*
 * Reads and writes Address rows through the shared PcClientDbContext that the base repository
 * exposes as DbContext. Lookups query the context directly. Single inserts and updates go through
 * the base Insert and Update. The list variants either loop over those or, for inserts, call
 * AddRange.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Prirerix.PCClient.Models;
using Prirerix.PCClient.Repositories.Base;
using Prirerix.PCClient.Repositories.DbContext;
using Prirerix.PCClient.Repositories.Interfaces;

namespace Prirerix.PCClient.Repositories;

public class AddressRepository : PcClientRepository, IAddressRepository
{
    public AddressRepository(PcClientDbContext dbContext)
        : base(dbContext)
    {
    }

    public Address GetAddressById(int addressId)
    {
        // Returns null when no row has that Id.
        return DbContext.Addresses.FirstOrDefault(a => a.Id == addressId);
    }

    public IDictionary<int, Address> GetAddressesByIds(IList<int> addressIds)
    {
        // Ids with no matching row are missing from the dictionary, and an id repeated in the
        // input still matches its row only once.
        return DbContext.Addresses
            .Where(a => addressIds.Contains(a.Id))
            .ToDictionary(a => a.Id);
    }

    public void InsertAddresses(IList<Address> addresses)
    {
        DbContext.Addresses.AddRange(addresses);
    }

    public void InsertAddress(Address address)
    {
        Insert(address);
    }

    public void UpdateAddresses(IList<Address> addresses)
    {
        foreach (var address in addresses)
        {
            UpdateAddress(address);
        }
    }

    public void UpdateAddress(Address address)
    {
        Update(address);
    }

    public IList<Address> GetAddressesToSynchronize()
    {
        return DbContext.Addresses.Where(a => a.HasToBeSynchronized == true).ToList();
    }
}

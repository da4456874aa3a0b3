/*
 * Country with names in four languages, an ISO code, an optional sort order and a posting flag,
 * plus its regions, addresses, delivery addresses and locations.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

[System.Serializable]
public class Country : BaseEntity
{
    public int Id { get; set; }
    public string NameGerman { get; set; }
    public string NameFrench { get; set; }
    public string NameItalian { get; set; }
    public string NameEnglish { get; set; }
    public string IsoCode { get; set; }
    public int? SortOrder { get; set; }
    public bool UsePingenForPost { get; set; }

    /// <summary>
    /// Each collection starts empty rather than null, so children can be added to a new Country at
    /// once.
    /// </summary>
    public virtual ICollection<Region> Regions { get; set; } = new Collection<Region>();
    public virtual ICollection<Address> Addresses { get; set; } = new Collection<Address>();
    /// <summary>
    /// A second Address collection, so the same Address type links to a country in two separate
    /// roles.
    /// </summary>
    public virtual ICollection<Address> DeliveryAddresses { get; set; } = new Collection<Address>();
    public virtual ICollection<Location> Locations { get; set; } = new Collection<Location>();
}

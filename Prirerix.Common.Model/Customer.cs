/*
 * Stores an organizer's customer as a BaseEntity, linked to one Organizer by OrganizerId and to
 * events and orders through CustomerEvent and CustomerOrder lists.
 */
using System;
using System.Collections.Generic;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

/// <summary>
/// Customer of an organizer; Tags holds a ';'-separated list.
/// </summary>
[Serializable]
public class Customer : BaseEntity
{
    public int Id { get; set; }
    /// <summary>
    /// Non-nullable, so every customer carries an organizer id.
    /// </summary>
    public int OrganizerId { get; set; }
    public string Email { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Company { get; set; }
    public string Street { get; set; }
    public string StreetNumber { get; set; }
    public string PostalCode { get; set; }
    public string City { get; set; }
    public int CountryId { get; set; }
    public string Remark { get; set; }
    /// <summary>
    /// Held as one string; splitting on ';' is left to callers.
    /// </summary>
    public string Tags { get; set; }
    public int? CreatedBy { get; set; }
    public int? ModifiedBy { get; set; }
    /// <summary>
    /// CreatedDate is required, while ModifiedDate, CreatedBy and ModifiedBy are nullable.
    /// </summary>
    public DateTime CreatedDate { get; set; }
    public DateTime? ModifiedDate { get; set; }
    public virtual Organizer Organizer { get; set; }
    public virtual IList<CustomerEvent> CustomerEvents { get; set; }
    public virtual IList<CustomerOrder> CustomerOrders { get; set; }
}

/*
 * Holds a locally stored order: the buyer's contact and address fields, seven free code fields and
 * its tickets. It builds on the shared order base, and LocalOrderConfiguration sets its key and
 * links it to its tickets.
 */
using Prirerix.PCClient.Models.Base;

namespace Prirerix.PCClient.Models;

public class LocalOrder : BaseOrder, IBaseModel
{
    /// <summary>
    /// Null until the order has a server-side id.
    /// </summary>
    public int? OrderId { get; set; }

    public string Company { get; set; }
    public string Salutation { get; set; }
    public string Title { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Function { get; set; }
    public string Street { get; set; }
    public string StreetNumber { get; set; }
    public string PostalCode { get; set; }
    public string City { get; set; }
    public int? CountryId { get; set; }
    public string Email { get; set; }
    public string Phone { get; set; }
    public string Mobile { get; set; }
    public string Code1 { get; set; }
    public string Code2 { get; set; }
    public string Code3 { get; set; }
    public string Code4 { get; set; }
    public string Code5 { get; set; }
    public string Code6 { get; set; }
    public string Code7 { get; set; }

    /// <summary>
    /// Filled through the one-to-many relation in which each LocalTicket's own OrderId points to
    /// this order's Id, not to the OrderId property above.
    /// </summary>
    public virtual IList<LocalTicket> LocalTickets { get; set; }
}

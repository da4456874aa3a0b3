/*
 * Extends Order with a nullable buyer organizer, held as an id plus a virtual reference, and its
 * tickets.
 */
using Prirerix.PCClient.Models.Base;

namespace Prirerix.PCClient.Models;

public partial class Order : BaseOrder, IBaseModel
{
    //ownership
    public int? OrganizerBuyerId { get; set; }
    public virtual Organizer OrganizerBuyer { get; set; }

    public virtual IList<Ticket> Tickets { get; set; }
}

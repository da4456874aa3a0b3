using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

/// <summary>
/// Records that a customer is linked to an order, with the time it was created.
/// </summary>
[Serializable]
public class CustomerOrder : BaseEntity
{
    public int Id { get; set; }
    public int CustomerId { get; set; }
    public int OrderId { get; set; }
    public DateTime CreatedDate { get; set; }
    public virtual Customer Customer { get; set; }
    public virtual Order Order { get; set; }
}

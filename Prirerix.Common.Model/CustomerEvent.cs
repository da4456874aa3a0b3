/*
 * Links a customer to an event with a creation time; only the customer side has a navigation
 * property.
 */
using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

[System.Serializable]
public class CustomerEvent : BaseEntity
{
    public int Id { get; set; }
    public int CustomerId { get; set; }

    public int EventId { get; set; }

    public DateTime CreatedDate { get; set; }
    public virtual Customer Customer { get; set; }
}

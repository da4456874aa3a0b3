/*
 * Records one reminder sent for an order, with its type held as a plain int and the time it was
 * sent.
 */
using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

/// <summary>
/// Reminder sent for an order.
/// </summary>
[Serializable]
public class OrderCommunicationLog : BaseEntity
{
    public int Id { get; set; }
    public int OrderId { get; set; }
    public int ReminderTypeId { get; set; }
    public DateTime DateReminderSent { get; set; }
    public virtual Order Order { get; set; }
}

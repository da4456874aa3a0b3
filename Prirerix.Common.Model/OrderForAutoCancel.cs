using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

/// <summary>
/// Row of the view of unpaid tickets whose orders are due for automatic cancellation.
/// </summary>
[Serializable]
public class OrderForAutoCancel : BaseEntity
{
    public int TicketId { get; set; }
    public int OrderId { get; set; }
    public string UniqueKey { get; set; }
    public int InvoiceNr { get; set; }
    public decimal Total { get; set; }
    public int EventId { get; set; }
    public string EventName { get; set; }
    public string TicketName { get; set; }
    public int ExpiredDays { get; set; }
}

/*
 * Per-day sales summary for one organizer in one currency: total sold, paid and free ticket
 * counts, commission and system fee. It declares no Id property.
 */
using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

[System.Serializable]
public class DailySales : BaseEntity
{
    public DateTime Day { get; set; }
    public int OrganizerId { get; set; }
    public string OrganizerName { get; set; }
    public string Currency { get; set; }
    public decimal TotalSold { get; set; }
    public int TicketCountPaid { get; set; }
    public int TicketCountFree { get; set; }
    public decimal Commission { get; set; }
    public decimal SystemFee { get; set; }
}

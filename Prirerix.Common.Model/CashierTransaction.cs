/*
 * Records one cashier session at a station for a login user and organizer: status, opening cash,
 * start and end, closing figures and modification stamps. EndDate, CashOut, CashBalance, the
 * voucher total and the sequence number are nullable and can stay unset, while CashIn and
 * StartDate always hold a value.
 */
using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

[System.Serializable]
public class CashierTransaction : BaseEntity
{
    public int Id { get; set; }
    public int Status { get; set; }
    public decimal CashIn { get; set; }
    public decimal? CashOut { get; set; }
    public DateTime StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public string Name { get; set; }
    public string StationId { get; set; }
    public int LoginUserId { get; set; }
    public int OrganizerId { get; set; }
    public DateTime CreatedDate { get; set; }
    public DateTime ModifiedDate { get; set; }
    public int ModifiedBy { get; set; }
    public decimal? CashBalance { get; set; }
    public decimal? TotalVouchersAmount { get; set; }
    public int? SequenceNumber { get; set; }
    public string PaytecClosureReceipt { get; set; }
}

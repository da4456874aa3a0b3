/*
 * One cashier session for a login user at a station. CashIn, StartDate and SequenceNumber are
 * always set, while CashOut, CashBalance, TotalVouchersAmount and EndDate may stay null.
 */
namespace Prirerix.PCClient.Models;

public class CashierTransaction : Base.SyncModel
{
	/// <summary>
	/// This nullable id is separate from any key SyncModel supplies.
	/// </summary>
	public int? CashierTransactionId { get; set; }
    public int Status { get; set; }
    public decimal CashIn { get; set; }
    public decimal? CashOut { get; set; }
    public decimal? CashBalance { get; set; }
    public decimal? TotalVouchersAmount { get; set; }
    public DateTime StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public string Name { get; set; }
    public int LoginUserId { get; set; }
    public string StationId { get; set; }
    public int OrganizerId { get; set; }
    public string LoginUserName { get; set; }
    public int SequenceNumber { get; set; }
}

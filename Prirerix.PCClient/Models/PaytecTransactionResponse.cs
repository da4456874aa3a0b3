/*
 * Result of a card transaction: TrmID, an int TrxResult, card brand, reference, decimal amount,
 * sequence count and display texts.
 */
namespace Prirerix.PCClient.Models;

public class PaytecTransactionResponse
{
    public string TrmID { get; set; }

    public int TrxResult { get; set; }

    public string Brand { get; set; }

    public string TrxRefNum { get; set; }

    public decimal TrxAmt { get; set; }

    public string TrxSeqCnt { get; set; }

    public string CardholderText { get; set; }

    public string AttendantText { get; set; }
}

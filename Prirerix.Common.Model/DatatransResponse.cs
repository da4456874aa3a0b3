/*
 * Stores one payment response: date, test flag, reference number, transaction and authorization
 * data, amount and currency, payment method, request type, status, success and error fields,
 * message, merchant id, payment details, Expm, Expy and an optional order id.
 */
using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model;

[System.Serializable]
public class DatatransResponse : BaseEntity
{
    public long Id { get; set; }
    public DateTime Date { get; set; }

    public bool TestOnly { get; set; }

    public string ReferenceNumber { get; set; }
    public string Typ { get; set; }

    /// <summary>
    /// Most response fields are nullable, so a response missing some of them can still be stored.
    /// </summary>
    public int? ResponseCode { get; set; }
    public long? TransactionId { get; set; }
    public string AuthorizationCode { get; set; }
    /// <summary>
    /// Amount is a 64-bit integer while CashPaid is a decimal, so the two hold money in different
    /// numeric forms.
    /// </summary>
    public long? Amount { get; set; }
    public string Currency { get; set; }
    public string PaymentMethod { get; set; }
    public string RequestType { get; set; }
    public string Status { get; set; }
    public bool? IsSuccess { get; set; }
    public bool? IsError { get; set; }
    public int? ErrorCode { get; set; }
    public string Message { get; set; }
    public string TransactionType { get; set; }
    public long? MerchantId { get; set; }
    public DateTime? PaidDate { get; set; }
    public decimal? CashPaid { get; set; }
    public string ExternalReferenceNo { get; set; }
    /// <summary>
    /// Besides TestOnly this is the only flag that is not nullable, so it defaults to false.
    /// </summary>
    public bool ManuallyClosed { get; set; }
    public int? Expm { get; set; }
    public int? Expy { get; set; }
    public int? OrderId { get; set; }
}

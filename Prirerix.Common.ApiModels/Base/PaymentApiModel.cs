/*
 * Carries payment data between the API and Model.Payment. The parameterless constructor lets a
 * serializer or binder fill the properties from a request. The other constructor copies a stored
 * payment into the model for a response. Only Currency and TypeOfEntry carry validation
 * attributes; every other property is an optional nullable value or string.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.Base;

public class PaymentApiModel : BaseApiModel
{
    public int? PaymentMethod { get; set; }

    public string ReferenceNumber { get; set; }

    public decimal? Amount { get; set; }

    public DateTime? IssueDate { get; set; }

    public DateTime? BookingDate { get; set; }

    public DateTime? ValueDate { get; set; }

    public DateTime? Mutation { get; set; }

    public string Ip { get; set; }

    public string Comment { get; set; }

    /// <summary>
    /// Required rejects null and empty strings, and EnumDataType then requires the text to parse as
    /// a defined CurrencyEnum value.
    /// </summary>
    [Required]
    [EnumDataType(typeof(CurrencyEnum))]
    public string Currency { get; set; }

    /// <summary>
    /// Required rejects a null value, and EnumDataType rejects any number not defined in
    /// PaymentEntryTypeEnum.
    /// </summary>
    [Required]
    [EnumDataType(typeof(PaymentEntryTypeEnum))]
    public int? TypeOfEntry { get; set; }

    public string Remark { get; set; }

    public string BankReferenceNumber { get; set; }

    public int? ImportType { get; set; }

    public int? PaybackStatus { get; set; }

    public string PaybackIban { get; set; }

    public string PaybackName { get; set; }

    public decimal? DonatedAmount { get; set; }

    public PaymentApiModel() { }

    /// <summary>
    /// Copies each value from the payment unchanged apart from ReferenceNumber. A null payment
    /// throws NullReferenceException on the first property read.
    /// </summary>
    public PaymentApiModel(Model.Payment payment)
    {
        PaymentMethod = payment.PaymentMethod;
        // A null ReferenceNumber stays null; otherwise it is trimmed.
        ReferenceNumber = payment.ReferenceNumber?.Trim();
        Amount = payment.Amount;
        IssueDate = payment.IssueDate;
        BookingDate = payment.BookingDate;
        ValueDate = payment.ValueDate;
        Mutation = payment.Mutation;
        Ip = payment.Ip;
        Comment = payment.Comment;
        Currency = payment.Currency;
        TypeOfEntry = payment.TypeOfEntry;
        Remark = payment.Remark;
        BankReferenceNumber = payment.BankReferenceNumber;
        ImportType = payment.ImportType;
        PaybackName = payment.PaybackName;
        PaybackStatus = payment.PaybackStatus;
        PaybackIban = payment.PaybackIban;
    }
}

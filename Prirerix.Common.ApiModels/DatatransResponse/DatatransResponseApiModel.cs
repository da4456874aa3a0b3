/*
 * Exposes one stored payment response record through the API. The mapping constructor copies every
 * field from the domain DatatransResponse without conversion, so nullable fields stay null where
 * the source has no value, and nothing is validated.
 */
using System;

namespace Prirerix.Common.ApiModels.DatatransResponse
{
    public class DatatransResponseApiModel
    {
        public Int64 Id { get; set; }

        public DateTime Date { get; set; }

        public Boolean TestOnly { get; set; }

        public String ReferenceNumber { get; set; }

        public String Typ { get; set; }

        public Int32? ResponseCode { get; set; }

        public Int64? TransactionId { get; set; }

        public String AuthorizationCode { get; set; }

        /// <summary>
        /// Amount is an integer copied unchanged, while CashPaid is a decimal; this model applies
        /// no scaling between the two.
        /// </summary>
        public Int64? Amount { get; set; }

        public String Currency { get; set; }

        public String PaymentMethod { get; set; }

        public String RequestType { get; set; }

        public String Status { get; set; }

        /// <summary>
        /// IsSuccess and IsError are independent nullable flags; neither is derived from the other
        /// or from ResponseCode and ErrorCode.
        /// </summary>
        public Boolean? IsSuccess { get; set; }

        public Boolean? IsError { get; set; }

        public Int32? ErrorCode { get; set; }

        public String Message { get; set; }

        public String TransactionType { get; set; }

        public Int64? MerchantId { get; set; }

        public DateTime? PaidDate { get; set; }

        public Decimal? CashPaid { get; set; }

        public String ExternalReferenceNo { get; set; }

        /// <summary>
        /// Unlike most flags here, ManuallyClosed is not nullable and defaults to false.
        /// </summary>
        public Boolean ManuallyClosed { get; set; }

        /// <summary>
        /// Expm and Expy are kept as nullable integers exactly as stored.
        /// </summary>
        public Int32? Expm { get; set; }

        public Int32? Expy { get; set; }
        /// <summary>
        /// Leaves Id at 0 and Date at DateTime.MinValue until they are set.
        /// </summary>
        public DatatransResponseApiModel()
        {
        }

        /// <summary>
        /// The argument is dereferenced for every field, so null throws NullReferenceException.
        /// </summary>
        public DatatransResponseApiModel(Model.DatatransResponse datatransResponse)
        {
            Id = datatransResponse.Id;
            Date = datatransResponse.Date;
            TestOnly = datatransResponse.TestOnly;
            ReferenceNumber = datatransResponse.ReferenceNumber;
            Typ = datatransResponse.Typ;
            ResponseCode = datatransResponse.ResponseCode;
            TransactionId = datatransResponse.TransactionId;
            AuthorizationCode = datatransResponse.AuthorizationCode;
            Amount = datatransResponse.Amount;
            Currency = datatransResponse.Currency;
            PaymentMethod = datatransResponse.PaymentMethod;
            RequestType = datatransResponse.RequestType;
            Status = datatransResponse.Status;
            IsSuccess = datatransResponse.IsSuccess;
            IsError = datatransResponse.IsError;
            ErrorCode = datatransResponse.ErrorCode;
            Message = datatransResponse.Message;
            TransactionType = datatransResponse.TransactionType;
            MerchantId = datatransResponse.MerchantId;
            PaidDate = datatransResponse.PaidDate;
            CashPaid = datatransResponse.CashPaid;
            ExternalReferenceNo = datatransResponse.ExternalReferenceNo;
            ManuallyClosed = datatransResponse.ManuallyClosed;
            Expm = datatransResponse.Expm;
            Expy = datatransResponse.Expy;
        }
    }
}

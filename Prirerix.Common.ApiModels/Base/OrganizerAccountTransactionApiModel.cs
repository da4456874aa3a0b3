/*
 * Describes one booking on an organizer account: its type, amount and dates, a frozen flag, links
 * to a payment run, revenue group, event and parent transaction, plus invoice data and the current
 * balance. The entity constructor copies each value from a Model.OrganizerAccountTransaction
 * without conversion. Validation checks the transaction type and the two optional run and group
 * ids.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.Enumerations;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.Base
{
    public class OrganizerAccountTransactionApiModel : BaseApiModel
    {
        public virtual Int32? OrganizerAccountId { get; set; }

        /// <summary>
        /// EnumDataType rejects any number not defined in AccountTransactionTypeEnum.
        /// </summary>
        [EnumDataType(typeof(AccountTransactionTypeEnum))]
        public int TransactionType { get; set; }

        public decimal Amount { get; set; }

        public string Remarks { get; set; }

        public DateTimeOffset? TransactionDate { get; set; }

        public bool IsFrozen { get; set; }

        /// <summary>
        /// Null passes these ranges, but 0 or a negative id fails. RevenueGroupId is a long, yet
        /// the int bounds still cap it at int.MaxValue.
        /// </summary>
        [Range(1, int.MaxValue)]
        public Int32? PaymentRunId { get; set; }
        [Range(1, int.MaxValue)]
        public Int64? RevenueGroupId { get; set; }

        public decimal? InvoiceAmount { get; set; }

        public DateTimeOffset? InvoiceDate { get; set; }

        public decimal? CurrentBalance { get; set; }

        public string Document { get; set; }

        public int? EventId { get; set; }

        public int? ParentTransactionId { get; set; }

        #region Constructors

        public OrganizerAccountTransactionApiModel()
        {
        }

        public OrganizerAccountTransactionApiModel(Model.OrganizerAccountTransaction organizerAccountTransaction)
        {
            OrganizerAccountId = organizerAccountTransaction.OrganizerAccountId;
            TransactionType = organizerAccountTransaction.TransactionType;
            Amount = organizerAccountTransaction.Amount;
            // The entity's Remark property supplies the plural Remarks here.
            Remarks = organizerAccountTransaction.Remark;
            TransactionDate = organizerAccountTransaction.TransactionDate;
            IsFrozen = organizerAccountTransaction.IsFrozen;
            PaymentRunId = organizerAccountTransaction.PaymentRunId;
            RevenueGroupId = organizerAccountTransaction.RevenueGroupId;
            InvoiceAmount = organizerAccountTransaction.InvoiceAmount;
            InvoiceDate = organizerAccountTransaction.InvoiceDate;
            CurrentBalance = organizerAccountTransaction.CurrentBalance;
            Document = organizerAccountTransaction.Document;
            EventId = organizerAccountTransaction.EventId;
            ParentTransactionId = organizerAccountTransaction.ParentTransactionId;
        }

        #endregion
    }


}

/*
 * Order representation on top of Base.OrderApiModel. The parameterless constructor leaves
 * everything at defaults for callers that fill properties themselves. The Model.Order constructor
 * lets the base copy its share first, then copies the id, invoice number, checkout token, dates,
 * reference and payment state.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.Order
{
    public class OrderApiModel : Base.OrderApiModel
    {
        /// <summary>
        /// Range rejects 0, so a model whose Id was never set fails validation.
        /// </summary>
        [Range(1, int.MaxValue)]
        public int Id { get; set; }

        [Range(1, int.MaxValue)]
        public int InvoiceNumber { get; set; }

        /// <summary>
        /// Virtual, so a derived model may override it.
        /// </summary>
        public virtual Guid? CheckoutToken { get; set; }

        public DateTime DateCreated { get; set; }

        public DateTime DateModified { get; set; }

        public DateTime? CancelledDate { get; set; }

        public string ReferenceNumber { get; set; }

        public bool IsPaid { get; set; }

        public decimal? PaidMoney { get; set; }

        public OrderApiModel()
        {
        }

        public OrderApiModel(Model.Order order) : base(order)
        {
            Id = order.Id;
            // The model's InvoiceNr is exposed under the name InvoiceNumber.
            InvoiceNumber = order.InvoiceNr;
            CheckoutToken = order.CheckoutToken;
            DateCreated = order.DateCreated;
            DateModified = order.DateModified;
            CancelledDate = order.CancelledDate;
            ReferenceNumber = order.ReferenceNumber;
            IsPaid = order.IsPaid;
            PaidMoney = order.PaidMoney;
        }
    }
}

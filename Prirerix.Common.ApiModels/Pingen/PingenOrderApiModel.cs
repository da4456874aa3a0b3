/*
 * Pingen document data for one order, built from a Model.Order entity.
 */
using System;
using Prirerix.Common.Model;

namespace Prirerix.Common.ApiModels.Pingen
{
    public class PingenOrderApiModel
    {
        public int Id { get; set; }

        public int OrderId { get; set; }

        public int InvoiceNumber { get; set; }

        public int? PingenDocumentId { get; set; }

        public DateTime? PingenDocumentCreatedOn { get; set; }

        public string PingenResponseJson { get; set; }

        #region Ctor

        public PingenOrderApiModel()
        { }

        /// <summary>
        /// Copies the order's id, invoice number and Pingen fields; Id itself is not set here and
        /// stays 0. A null order throws NullReferenceException.
        /// </summary>
        public PingenOrderApiModel(Model.Order order)
        {
            OrderId = order.Id;
            InvoiceNumber = order.InvoiceNr;
            PingenDocumentId = order.PingenDocumentId;
            PingenDocumentCreatedOn = order.PingenDocumentCreatedOn;
            PingenResponseJson = order.PingenResponseJson;
        }

        #endregion
    }
}

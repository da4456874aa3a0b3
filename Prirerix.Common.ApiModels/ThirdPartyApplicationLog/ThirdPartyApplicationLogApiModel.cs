/*
 * Read model for one third-party application log entry. The entity constructor copies every field
 * one to one. Invoice number and order id stay nullable, so an entry need not reference either.
 * ObjectType, ActionType and Status are raw ints, passed through without mapping.
 */
using System;

namespace Prirerix.Common.ApiModels.ThirdPartyApplicationLog
{
    public class ThirdPartyApplicationLogApiModel
    {
        public int Id { get; set; }
        public int? InvoiceNumber { get; set; }
        public int? OrderId { get; set; }
        public int ApplicationId { get; set; }
        public DateTime DateCreated { get; set; }
        public int ObjectType { get; set; }
        public int ActionType { get; set; }
        public int Status { get; set; }
        public string Message { get; set; }

        public ThirdPartyApplicationLogApiModel() { }

        /// <summary>
        /// Reads the entity without a null check, so a null argument throws NullReferenceException.
        /// </summary>
        public ThirdPartyApplicationLogApiModel(Model.ThirdPartyApplicationLog thirdPartyApplicationLog)
        {
            Id = thirdPartyApplicationLog.Id;
            InvoiceNumber = thirdPartyApplicationLog.InvoiceNumber;
            OrderId = thirdPartyApplicationLog.OrderId;
            ApplicationId = thirdPartyApplicationLog.ApplicationId;
            DateCreated = thirdPartyApplicationLog.DateCreated;
            ObjectType = thirdPartyApplicationLog.ObjectType;
            ActionType = thirdPartyApplicationLog.ActionType;
            Status = thirdPartyApplicationLog.Status;
            Message = thirdPartyApplicationLog.Message;
        }
    }
}

/*
 * Sends a payment terminal's transaction result for an order to the API as a PayTec payment record
 * and returns the API's answer as a bool, or false when there is no connection.
 */
using System;
using System.Threading.Tasks;
using Prirerix.Common.ApiModels.PayTecPayment;
using Prirerix.Common.Model;
using Prirerix.Common.Model.Base;
using Prirerix.Common.Model.Interfaces;
using Prirerix.Common.VellaTro;
using Prirerix.PCClient.ApiModelExtensions;
using Prirerix.PCClient.BusinessLogic.Interfaces;
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.BusinessLogic
{
    public class PayTecPaymentBusinessLogic : IPayTecPaymentBusinessLogic
    {
        #region Fields

        private readonly VellaTro _vellaTro;

        #endregion

        #region Constructor

        public PayTecPaymentBusinessLogic(VellaTro vellaTro)
        {
            _vellaTro = vellaTro;
        }

        #endregion

        #region Methods

        public bool CreatePayTecPayment(int orderId, PaytecTransactionResponse paytecTransactionResponse)
        {
            if (_vellaTro.HasConnectionToApi)
            {
                var payTecPaymentApiModel = new PayTecPaymentApiModel();
                payTecPaymentApiModel.MapPaytecTransactionResponse(paytecTransactionResponse);
                // Set after the mapping, so it replaces any timestamp the mapping filled in;
                // DateTime.Now is local time.
                payTecPaymentApiModel.Timestamp = DateTime.Now;
                payTecPaymentApiModel.OrderId = orderId;

                // Blocks the calling thread until the async API call finishes; an exception thrown
                // by that call comes out of Result wrapped in an AggregateException.
                return Task.Run(() => { return _vellaTro.CreatePayTecPayment(payTecPaymentApiModel); }).Result;
            }

            return false;
        }

        #endregion
    }
}

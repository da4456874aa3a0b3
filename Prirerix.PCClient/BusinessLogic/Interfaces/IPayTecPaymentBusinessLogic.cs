/*
 * Declares recording a payment for an order id from a terminal transaction response, with success
 * reported as a bool.
 */
using Prirerix.PCClient.Models;

namespace Prirerix.PCClient.BusinessLogic.Interfaces;

public interface IPayTecPaymentBusinessLogic
{
    bool CreatePayTecPayment(int orderId, PaytecTransactionResponse paytecTransactionResponse);
}

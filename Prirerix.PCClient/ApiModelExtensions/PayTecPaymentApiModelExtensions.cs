namespace Prirerix.PCClient.ApiModelExtensions
{
    public static class PayTecPaymentApiModelExtensions
    {
        /// <summary>
        /// Maps a card-terminal transaction result onto the payment model stored online.
        /// </summary>
        public static void MapPaytecTransactionResponse(this Common.ApiModels.PayTecPayment.PayTecPaymentApiModel payTecPaymentApiModel, Models.PaytecTransactionResponse paytecTransactionResponse)
        {
            payTecPaymentApiModel.TransactionReferenceNumber = paytecTransactionResponse.TrxRefNum;
            payTecPaymentApiModel.TerminalId = paytecTransactionResponse.TrmID;
            payTecPaymentApiModel.Brand = paytecTransactionResponse.Brand;
            // The terminal reports the amount in minor units, so it is divided by 100. For
            // example, TrxAmt 2550 becomes 25.50.
            payTecPaymentApiModel.Amount = paytecTransactionResponse.TrxAmt / 100;
            payTecPaymentApiModel.SequenceNumber = paytecTransactionResponse.TrxSeqCnt;
        }
    }
}

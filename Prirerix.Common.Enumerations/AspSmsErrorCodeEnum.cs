namespace Prirerix.Common.Enumerations
{
    /// <summary>
    /// Numbers mirror the ASPSMS gateway result codes. Change them only to match the gateway, and
    /// do not renumber for ordering.
    /// </summary>
    public enum AspSmsErrorCodeEnum
    {
        /// <summary>The message has been sent successfully</summary>
        Ok = 1,

        /// <summary>Do not have an online connection to the server</summary>
        ConnectFailed = 2,

        /// <summary>Authorization failed</summary>
        AuthorizationFailed = 3,

        /// <summary>Unable to locate the client-side application</summary>
        BinaryFileNotFound = 4,

        /// <summary>Not enough credits available - Contact ASPSMS</summary>
        NotEnoughCreditsAvailable = 5,

        /// <summary>CommunicationTimeout - Contact ASPSMS</summary>
        TimeOutError = 6,

        /// <summary>A communication error occurred. Please try sending the message again</summary>
        TransmissionErrorTryAgain = 7,

        /// <summary>The specified user key is invalid</summary>
        InvalidUserKey = 8,

        /// <summary>The specified password is invalid</summary>
        InvalidPassword = 9,

        /// <summary>The specified originator is invalid</summary>
        InvalidOriginator = 10,

        /// <summary>The message data is invalid</summary>
        InvalidMessageData = 11,

        /// <summary>The specified binary data is invalid</summary>
        InvalidBinaryData = 12,

        /// <summary>The specified binary file is invalid</summary>
        InvalidBinaryFile = 13,

        /// <summary>The specified MCC is invalid</summary>
        InvalidMcc = 14,

        /// <summary>The specified MNC is invalid</summary>
        InvalidMnc = 15,

        /// <summary>The specified XSER is invalid</summary>
        InvalidXser = 16,

        /// <summary>The specified URLBufferedMessageNotification is invalid</summary>
        InvalidUrlBufferedMessageNotification = 17,

        /// <summary>The specified URLDeliveryNotification is invalid</summary>
        InvalidUrlDeliveryNotification = 18,

        /// <summary>The specifierd URLNonDeliveryNotification is invalid</summary>
        InvalidUrlNonDeliveryNotification = 19,

        /// <summary>The specified recipient is missing</summary>
        MissingRecipient = 20,

        /// <summary>The binary data is missing</summary>
        MissingBinaryData = 21,

        /// <summary>The specified deferred delivery time is invalid </summary>
        InvalidDeferredDeliveryTime = 22,

        /// <summary>The transaction reference number is required</summary>
        MissingTransactionReferenceNumber = 23,

        /// <summary>The ASPSMS service is temporary not available, please try again later</summary>
        ServiceTemporaryNotAvailable = 24,

        /// <summary>The user is suspended, search for SMSU in http://www.aspsms.com/errors/ for details</summary>
        UserBarringActive = 25,
    }
}

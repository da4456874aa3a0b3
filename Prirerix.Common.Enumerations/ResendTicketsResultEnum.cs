using Prirerix.Common.Utilities.Enumerations.Attributes;
using Prirerix.Common.Enumerations.Resources.ResendTicketsResultEnumDescriptions;
using Prirerix.Common.Enumerations.Attributes;

namespace Prirerix.Common.Enumerations
{
    /// <summary>
    /// ResendTicketsResultEnum
    /// </summary>
    public enum ResendTicketsResultEnum
    {
        /// <summary>
        /// EMailNotFound
        /// </summary>
        [Success(false)]
        [LocalizedDescription("EMailNotFound", typeof(ResendTicketsResultEnumDescriptions))]
        EMailNotFound,
        /// <summary>
        /// NoOrdersFound
        /// </summary>
        [Success(false)]
        [LocalizedDescription("NoOrdersFound", typeof(ResendTicketsResultEnumDescriptions))]
        NoOrdersFound,
        /// <summary>
        /// Send10OrdersSuccess
        /// </summary>
        [Success(true)]
        [LocalizedDescription("Send10OrdersSuccess", typeof(ResendTicketsResultEnumDescriptions))]
        Send10OrdersSuccess,
        /// <summary>
        /// SendAllOrdersSuccess
        /// </summary>
        [Success(true)]
        [LocalizedDescription("SendAllOrdersSuccess", typeof(ResendTicketsResultEnumDescriptions))]
        SendAllOrdersSuccess,
        /// <summary>
        /// SendOrdersFailed
        /// </summary>
        [Success(false)]
        [LocalizedDescription("SendOrdersFailed", typeof(ResendTicketsResultEnumDescriptions))]
        SendOrdersFailed
    }
}

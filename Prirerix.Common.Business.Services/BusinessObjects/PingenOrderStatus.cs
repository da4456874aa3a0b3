/*
 * Holds an order status result as settable properties that implement IPingenOrderStatus: an error
 * flag with its code and message, plus an integer id, with no logic.
 */
using Prirerix.Common.Business.Abstract.BusinessObjects;

namespace Prirerix.Common.Business.Services.BusinessObjects
{
    public class PingenOrderStatus : IPingenOrderStatus
    {
        #region Public Properties

        /// <inheritdoc />
        public bool error { get; set; }

        /// <inheritdoc />
        public int errorcode { get; set; }

        /// <inheritdoc />
        public string errormessage { get; set; }

        /// <inheritdoc />
        public int id { get; set; }

        #endregion

    }
}

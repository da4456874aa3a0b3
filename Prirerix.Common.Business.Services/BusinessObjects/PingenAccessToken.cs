/*
 * Carries an access token with its type and its lifetime in expires_in as settable properties that
 * implement IPingenAccessToken, and has no logic of its own.
 */
using Prirerix.Common.Business.Abstract.BusinessObjects;

namespace Prirerix.Common.Business.Services.BusinessObjects
{
    public class PingenAccessToken : IPingenAccessToken
    {
        #region Public Properties

        /// <inheritdoc />
        public string token_type { get; set; }

        /// <inheritdoc />
        public int expires_in { get; set; }

        /// <inheritdoc />
        public string access_token { get; set; }

        #endregion

    }
}

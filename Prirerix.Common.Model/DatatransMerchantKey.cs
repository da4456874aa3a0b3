/*
 * Holds a merchant's two HMAC keys and password, and derives a Base64 authorization token from the
 * merchant id and password.
 */
using System;
using System.Text;

namespace Prirerix.Common.Model;

public class DatatransMerchantKey
{
    public long DatatransMerchantId { get; set; }

    public string HmacKey { get; set; }

    public string HmacKey2 { get; set; }

    public string Password { get; set; }

    public string AuthorizationToken
    {
        get
        {
            // Merchant id 1000 with password pw gives 1000:pw; a null password gives 1000: because
            // interpolation writes null as empty.
            var p = $"{this.DatatransMerchantId}:{this.Password}";

            // ASCII encoding turns any non-ASCII password character into a question mark before
            // Base64, so 1000:pw becomes MTAwMDpwdw==.
            return Convert.ToBase64String(Encoding.ASCII.GetBytes(p));
        }
    }
}

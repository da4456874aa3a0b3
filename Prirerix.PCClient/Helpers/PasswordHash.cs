using System.Security.Cryptography;
using System.Text;

namespace Prirerix.PCClient.Helpers
{
    public static class PasswordHash
    {
        /// <summary>
        /// SHA-256 of the UTF-8 password as lower-case hex.
        /// </summary>
        public static string GetHashPassword(string password)
        {
            return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(password))).ToLowerInvariant();
        }
    }
}

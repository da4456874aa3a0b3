namespace Prirerix.Common.Security;

using System;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// AES encryption of short texts with a key string (SHA-256 of the key; random IV stored in front of the cipher text).
/// </summary>
public static class AesGenerator
{
    public static string Encrypt(string plain, string key)
    {
        using var aes = Aes.Create();
        aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(key));
        var cipher = aes.EncryptCbc(Encoding.UTF8.GetBytes(plain), aes.IV);
        var result = new byte[aes.IV.Length + cipher.Length];
        aes.IV.CopyTo(result, 0);
        cipher.CopyTo(result, aes.IV.Length);
        return Convert.ToBase64String(result);
    }

    public static string Decrypt(string cipher, string key)
    {
        var data = Convert.FromBase64String(cipher);
        using var aes = Aes.Create();
        aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(key));
        var plain = aes.DecryptCbc(data.AsSpan(16), data.AsSpan(0, 16));
        return Encoding.UTF8.GetString(plain);
    }
}

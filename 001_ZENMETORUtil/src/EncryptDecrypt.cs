using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace ZENMETOR.Util
{
    /// <summary>
    /// Reads the values that the installer stores encrypted in the dat file: Base64 of a 16-byte IV
    /// followed by the AES-CBC cipher text of the UTF-8 value, under the SHA-256 of the key.
    /// </summary>
    public static class EncryptDecrypt
    {
        /// <summary>
        /// An empty or unreadable value gives "". It runs in static initializers, where a throw
        /// would make the whole class unusable.
        /// </summary>
        public static string DecryptString(string cipher, string key)
        {
            if (string.IsNullOrEmpty(cipher)) return string.Empty;
            try
            {
                byte[] data = Convert.FromBase64String(cipher);
                using (Aes aes = Aes.Create())
                using (SHA256 sha = SHA256.Create())
                {
                    aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key ?? ""));
                    aes.IV = data.Take(16).ToArray();
                    using (ICryptoTransform dec = aes.CreateDecryptor())
                        return Encoding.UTF8.GetString(dec.TransformFinalBlock(data, 16, data.Length - 16));
                }
            }
            catch (Exception e) when (e is FormatException || e is CryptographicException || e is ArgumentException)
            {
                clsUtil.writeerrlog("[DAT]\t" + e.Message);
                return string.Empty;
            }
        }
    }
}

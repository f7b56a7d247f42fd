/*
 * Hashes text to a lowercase hex MD5 digest, two digits per byte.
 */
using System.Security.Cryptography;
using System.Text;

namespace MelreRo.FenneVex.Common
{
    public static class EncryptUtil
    {
        /// <summary>MD5 of the UTF-8 text as 32 hex digits.</summary>
        public static string Md5(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                // Null is hashed as the empty string, so Md5(null) and Md5("") return the same
                // digest.
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? string.Empty));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    // Lowercase x2 keeps leading zeros: byte 0x0A gives "0a".
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}

/*
 * Hash helper used by the serial check (OblaNex.EnLicense.VerifySN).
 */
using System.Security.Cryptography;
using System.Text;

namespace Common
{
    public class Crypter
    {
        /// <summary>
        /// MD5 of the UTF-8 bytes of the text, as 32 upper-case hex digits.
        /// </summary>
        public static string MD5OfStringUTF8(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text));
                StringBuilder builder = new StringBuilder();
                foreach (byte b in hash)
                {
                    builder.Append(b.ToString("X2"));
                }
                return builder.ToString();
            }
        }
    }
}

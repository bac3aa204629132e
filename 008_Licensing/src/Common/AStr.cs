using System;
using System.Security.Cryptography;
using System.Text;

namespace Common
{
    /// <summary>
    /// 口令的散列(保存在文档中，验证时比较散列)
    /// </summary>
    public class AStr
    {
        /// <summary>
        /// 口令的SHA-256散列(Base64)
        /// </summary>
        public static string GetFixedStr(string str)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(str)));
            }
        }
    }
}

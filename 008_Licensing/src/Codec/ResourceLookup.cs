/*
 * The hidden-string lookup of this part. The encrypted string table is not shipped, so every
 * lookup by number finds nothing and returns an empty string. muHgiEVV8Q is the runtime's digest
 * of a byte block (its callers index up to byte 15 of it): an MD5 hash.
 */
using System.Security.Cryptography;

namespace Codec
{
    internal static class ResourceLookup
    {
        internal static string GetString(int id)
        {
            return "";
        }

        internal static string vqrgv5rPJW(int id)
        {
            return GetString(id);
        }

        internal static byte[] muHgiEVV8Q(object data)
        {
            using (MD5 md5 = MD5.Create())
            {
                return md5.ComputeHash((byte[])data);
            }
        }
    }
}

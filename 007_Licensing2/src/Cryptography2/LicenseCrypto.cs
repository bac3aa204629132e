/*
 * Stand-in for the licence decryption, which is not rebuilt: it holds no stored key and refuses
 * every licence it is given, so LicenseManager2 stays in its unlicensed (trial) state.
 */
namespace Cryptography2
{
    internal class LicenseCrypto
    {
        internal static object ReadStoredValue()
        {
            return string.Empty;
        }

        internal static bool AreEqual(object first, object second)
        {
            return object.Equals(first, second);
        }

        internal static bool IsPayloadValid(object payload)
        {
            return false;
        }

        internal void ImportLicense(byte[] license)
        {
            Licensing.LicenseManager2.IsActivated = false;
            Licensing.LicenseManager2.IsValidated = false;
            Licensing.LicenseManager2.LastErrorCode = 1;
        }
    }
}

/*
 * Stand-in for the licence payload decryption, which is not rebuilt: it reads no licence text,
 * and every payload it is given is refused, so LicenseState stays unregistered.
 */
namespace LicensedComponent
{
    internal class PayloadProcessor
    {
        public static string GetLicenseText()
        {
            return string.Empty;
        }

        public static bool AreEqual(string first, string second)
        {
            return string.Equals(first, second);
        }

        public static bool IsEmpty(string value)
        {
            return string.IsNullOrEmpty(value);
        }

        public void Process(byte[] payload)
        {
            TrialLicensing.LicenseState.Registered = false;
            TrialLicensing.LicenseState.ErrorCode = 1;
        }
    }
}

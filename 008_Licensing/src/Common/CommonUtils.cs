/*
 * The licence check the program calls at start-up with the serial read from its licence file.
 * Only a licence payload accepted by TrialLicensing.LicenseState's processor registers the
 * program (with that key); the payload decryption is not rebuilt and accepts none.
 */
namespace Common
{
    public partial class CommonUtils
    {
        /// <summary>
        /// True only when the licence state is registered, not expired, and holds this key.
        /// </summary>
        public static bool IsLicenseOk(string licenseKey)
        {
            if (string.IsNullOrEmpty(licenseKey))
            {
                return false;
            }
            return TrialLicensing.LicenseState.Registered && !TrialLicensing.LicenseState.Expired
                && TrialLicensing.LicenseState.CompareValues(licenseKey, TrialLicensing.LicenseState.LicenseKey);
        }
    }
}

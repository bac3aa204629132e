/*
 * The licence check the program calls at start-up. A licence file is read through
 * TrialLicensing.LicenseState; only a payload that its processor accepts registers the program.
 */
using System.IO;

namespace Common
{
    public partial class CommonUtils
    {
        /// <summary>
        /// True only when the licence file exists and its payload registered the program
        /// and the licence has not expired.
        /// </summary>
        public static bool IsLicenseOk(string licenseFile)
        {
            if (string.IsNullOrEmpty(licenseFile) || !File.Exists(licenseFile))
            {
                return false;
            }
            TrialLicensing.LicenseState.LoadLicenseFile(licenseFile);
            return TrialLicensing.LicenseState.Registered && !TrialLicensing.LicenseState.Expired;
        }
    }
}

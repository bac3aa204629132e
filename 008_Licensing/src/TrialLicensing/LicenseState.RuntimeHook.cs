namespace TrialLicensing
{
    internal partial class LicenseState
    {
        /// <summary>
        /// Per-instance hook of the obfuscator's runtime (not rebuilt): nothing to attach.
        /// </summary>
        private static void AttachInstance(object instance)
        {
        }
    }
}

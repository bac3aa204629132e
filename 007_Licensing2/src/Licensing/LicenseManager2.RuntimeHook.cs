namespace Licensing
{
    internal partial class LicenseManager2
    {
        /// <summary>
        /// Per-instance hook of the obfuscator's runtime (not rebuilt): nothing to attach.
        /// </summary>
        private static void InitializeInstance(object instance)
        {
        }
    }
}

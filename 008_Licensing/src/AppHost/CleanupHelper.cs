/*
 * Start-up hook of the obfuscator's runtime, which is not rebuilt: it has nothing to clean up.
 */
namespace AppHost
{
    internal static class CleanupHelper
    {
        internal static void Run()
        {
        }
    }
}

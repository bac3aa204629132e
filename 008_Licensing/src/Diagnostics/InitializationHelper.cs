/*
 * Start-up hook of the obfuscator's runtime, which is not rebuilt: it has nothing to initialise.
 */
namespace Diagnostics
{
    internal static class InitializationHelper
    {
        internal static void Run()
        {
        }
    }
}

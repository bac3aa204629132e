/*
 * Start-up hook of the obfuscator's runtime, which is not rebuilt: it has nothing to initialise.
 */
namespace Bootstrap
{
    internal static class Initializer
    {
        internal static void Initialize()
        {
        }
    }
}

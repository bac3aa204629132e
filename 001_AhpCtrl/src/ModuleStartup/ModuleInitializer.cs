/*
 * Calls hggyA95wKvYJnCQidN.OxvcDH0ZJHwueQIlGW.kLjw4iIsCLsZtxc4lksN0j from the static constructor
 * and again on each direct call to Initialize.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace ModuleStartup
{
    internal static class ModuleInitializer
    {
		[MethodImpl(MethodImplOptions.NoInlining)]
        static ModuleInitializer()
        {
            // A first direct call to Initialize runs this constructor beforehand, so the target
            // runs twice on that call.
            Initialize();
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
            hggyA95wKvYJnCQidN.OxvcDH0ZJHwueQIlGW.kLjw4iIsCLsZtxc4lksN0j();
        }
    }
}

using System;
using System.Runtime.CompilerServices;

namespace RuntimeStartup
{
  internal partial class StartupHook
  {
		private static Boolean initialized;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Touch()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StartupHook()
		{
			LhVO0vJBJGFjngTcj7ts(this);
			
		}
    
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeResources()
		{
			RuntimeResources.ResourceResolver.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static StartupHook()
		{
			InitializeResources();
		}
	}
}

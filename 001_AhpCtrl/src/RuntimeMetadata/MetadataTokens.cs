using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace RuntimeMetadata
{
  internal partial class MetadataTokens
  {
  	internal static ModuleHandle MainModule;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle GetTypeHandle(Int32 token)
		{
			return MainModule.GetRuntimeTypeHandleFromMetadataToken(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeFieldHandle GetFieldHandle(Int32 token)
		{
			return MainModule.GetRuntimeFieldHandleFromMetadataToken(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MetadataTokens()
		{
			HLhdWjJBbNsnC7hnQ6Ll(this);
			
		}
    
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Boolean ReturnTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Boolean ReturnFalse()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeResources()
		{
			RuntimeResources.ResourceResolver.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Object GetModules(Object assembly)
		{
			return ((Assembly)assembly).GetModules();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ModuleHandle GetModuleHandle(Object module)
		{
			return ((Module)module).ModuleHandle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static MetadataTokens()
		{
			InitializeResources();
			MainModule = GetModuleHandle(((Object[])GetModules(GetTypeFromHandle(typeof(MetadataTokens).TypeHandle).Assembly))[0]);
		}
   }
}

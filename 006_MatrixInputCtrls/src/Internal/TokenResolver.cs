/*
 * Resolves metadata tokens to runtime type and field handles within the module that holds
 * TokenResolver. The static constructor first calls InitializeRuntime, then caches the first
 * module's handle, so every resolve call shares that one handle. It also offers constant true and
 * false checks.
 */
namespace MatrixInputCtrls.Internal
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Reflection;

	internal partial class TokenResolver
	{
		/// <summary>
		/// Set once by the static constructor, and read by both token lookups.
		/// </summary>
		internal static ModuleHandle moduleHandle;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle GetTypeHandle(int token)
		{
			// The token is resolved only against this assembly's cached module.
			return TokenResolver.moduleHandle.GetRuntimeTypeHandleFromMetadataToken(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeFieldHandle GetFieldHandle(int token)
		{
			return TokenResolver.moduleHandle.GetRuntimeFieldHandleFromMetadataToken(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TokenResolver()
		{
			J4PBmKYGWZFkhmimDhI(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TokenResolver()
		{
			TokenResolver.InitializeRuntime();
			// Takes element 0 of the assembly's module array, and does so only after
			// InitializeRuntime has returned.
			TokenResolver.moduleHandle = TokenResolver.GetModuleHandle(((object[])TokenResolver.GetModules(TokenResolver.GetTypeFromHandle(typeof(TokenResolver).TypeHandle).Assembly))[0]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime()
		{
			// Called from the static constructor before moduleHandle is assigned.
			QHK3U2XiN1EmuiC1al.ocFgq0CsDAS20Fmn2o.kLjw4iIsCLsZtxc4lksN0j();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(RuntimeTypeHandle e)
		{
			return Type.GetTypeFromHandle(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetModules(object e)
		{
			// Returns the Module array as object, so the caller casts it to object[] before
			// indexing.
			return ((Assembly)e).GetModules();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ModuleHandle GetModuleHandle(object e)
		{
			return ((Module)e).ModuleHandle;
		}
	}
}

using System.Runtime.CompilerServices;

internal class ResourceBootstrap
{
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static void InitializeResources()
  {
    RuntimeResources.ResourceResolver.Initialize();
  }
    [MethodImpl(MethodImplOptions.NoInlining)]
    static ResourceBootstrap()
    {
      InitializeResources();
    }
}

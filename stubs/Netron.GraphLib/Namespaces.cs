// Stand-in for Netron.GraphLib: the sub-namespaces the callers import (they use no type from them).
namespace Netron.GraphLib.Attributes
{
    internal static class NamespaceMarker
    {
    }
}

namespace Netron.GraphLib.Events
{
    internal static class NamespaceMarker
    {
    }
}

namespace Netron.GraphLib.Interfaces
{
    internal static class NamespaceMarker
    {
    }
}

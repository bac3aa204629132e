// Stand-in for Netron.GraphLib: the sub-namespaces (and the NetronGraphLib name) the callers import without using a type from them.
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

namespace NetronGraphLib
{
    // Some callers import this namespace name as well; they use no type from it.
    internal static class NamespaceMarker
    {
    }
}

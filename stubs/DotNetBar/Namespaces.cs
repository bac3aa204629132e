// Stand-in for DevComponents namespaces that the project's files only import (AdvTree, Tree, Schedule, Schedule.Model,
// PopupOperator, Rendering): each holds one internal marker class so that the imports resolve.
namespace DevComponents.AdvTree
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevComponents.Tree
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevComponents.DotNetBar.Schedule
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevComponents.Schedule.Model
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevComponents.DotNetBar.PopupOperator
{
    internal static class NamespaceMarker
    {
    }
}

namespace DevComponents.DotNetBar.Rendering
{
    internal static class NamespaceMarker
    {
    }
}

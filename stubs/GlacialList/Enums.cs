// Stand-in for GlacialComponents.Controls: the enumerations the callers set on the list and its columns.
namespace GlacialComponents.Controls
{
    /// <summary>The editor a column opens over a clicked cell.</summary>
    public enum GLActivatedEmbeddedTypes
    {
        None,
        TextBox,
        ComboBox
    }

    public enum GLControlStyles
    {
        Normal,
        SuperFlat,
        XP
    }

    public enum GLGridLines
    {
        gridNone,
        gridHorizontal,
        gridVertical,
        gridBoth
    }

    public enum GLGridLineStyles
    {
        gridNone,
        gridSolid,
        gridDashed
    }

    public enum GLGridTypes
    {
        gridNormal,
        gridOnExists
    }

    public enum SortTypes
    {
        None,
        InsertionSort
    }
}

namespace GlacialComponents.Controls.GlacialTreeList.Internal
{
    // The callers import this namespace but use no type from it.
    internal static class NamespaceMarker
    {
    }
}

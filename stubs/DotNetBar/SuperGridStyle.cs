// Stand-in for DevComponents' SuperGrid style classes (VisualStyles, CellVisualStyle, Background, Alignment …):
// they hold their values and the grid paints with them, written from the project's calls.
namespace DevComponents.DotNetBar.SuperGrid.Style
{
    using System;
    using System.Drawing;

    public enum Alignment
    {
        NotSet,
        TopLeft,
        TopCenter,
        TopRight,
        MiddleLeft,
        MiddleCenter,
        MiddleRight,
        BottomLeft,
        BottomCenter,
        BottomRight
    }

    public enum CellHighlightMode
    {
        None,
        Partial,
        Full,
        Content
    }

    public class Background
    {
        public Background()
        {
        }

        public Background(Color color)
        {
            this.Color1 = color;
        }

        public Background(Color color1, Color color2)
        {
            this.Color1 = color1;
            this.Color2 = color2;
        }

        public Color Color1 { get; set; }

        public Color Color2 { get; set; }

        public int GradientAngle { get; set; }
    }

    public class VisualStyle
    {
        public Background Background { get; set; }

        public Font Font { get; set; }

        public Color TextColor { get; set; }
    }

    public class CellVisualStyle : VisualStyle
    {
        public Alignment Alignment { get; set; }

        public Type EditorType { get; set; }

        public object[] EditorParams { get; set; }
    }

    public class GroupHeaderVisualStyle : CellVisualStyle
    {
    }

    public class TextRowVisualStyle : CellVisualStyle
    {
    }

    /// <summary>The styles of an element for its states; the grid paints with Default, and Selected when selected.</summary>
    public class VisualStyles<T>
        where T : VisualStyle, new()
    {
        private T defaultStyle;
        private T selected;
        private T selectedMouseOver;

        public T Default
        {
            get { return this.defaultStyle ?? (this.defaultStyle = new T()); }
            set { this.defaultStyle = value; }
        }

        public T Selected
        {
            get { return this.selected ?? (this.selected = new T()); }
            set { this.selected = value; }
        }

        public T SelectedMouseOver
        {
            get { return this.selectedMouseOver ?? (this.selectedMouseOver = new T()); }
            set { this.selectedMouseOver = value; }
        }

        internal T DefaultOrNull
        {
            get { return this.defaultStyle; }
        }

        internal T SelectedOrNull
        {
            get { return this.selected; }
        }
    }

    public class CellVisualStyles : VisualStyles<CellVisualStyle>
    {
    }

    public class GroupHeaderVisualStyles : VisualStyles<GroupHeaderVisualStyle>
    {
    }

    public class DefaultVisualStyles
    {
        private readonly CellVisualStyles cellStyles = new CellVisualStyles();
        private readonly VisualStyles<TextRowVisualStyle> captionStyles = new VisualStyles<TextRowVisualStyle>();
        private readonly GroupHeaderVisualStyles groupHeaderStyles = new GroupHeaderVisualStyles();

        public CellVisualStyles CellStyles
        {
            get { return this.cellStyles; }
        }

        public VisualStyles<TextRowVisualStyle> CaptionStyles
        {
            get { return this.captionStyles; }
        }

        public GroupHeaderVisualStyles GroupHeaderStyles
        {
            get { return this.groupHeaderStyles; }
        }
    }
}

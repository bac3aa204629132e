// Stand-in for DevComponents' style classes and enums (ElementStyle, ItemStyle, ColorEx, eCornerType, eDotNetBarStyle …);
// they hold their values, written from the project's calls.
namespace DevComponents.DotNetBar
{
    using System;
    using System.Drawing;

    public class ElementStyle
    {
        public eCornerType CornerType { get; set; }

        public Color BackColor { get; set; }

        public Color BackColor2 { get; set; }

        public int BackColorGradientAngle { get; set; }

        public Color BorderColor { get; set; }

        public eStyleBorderType Border { get; set; }

        public eStyleBorderType BorderLeft { get; set; }

        public eStyleBorderType BorderRight { get; set; }

        public eStyleBorderType BorderTop { get; set; }

        public eStyleBorderType BorderBottom { get; set; }

        public int BorderWidth { get; set; }

        public string Class { get; set; }

        public Color TextColor { get; set; }

        public eColorSchemePart BackColorSchemePart { get; set; }

        public eColorSchemePart BackColor2SchemePart { get; set; }

        public eColorSchemePart BorderColorSchemePart { get; set; }

        public eColorSchemePart BorderTopColorSchemePart { get; set; }

        public int BorderTopWidth { get; set; }

        public int BorderBottomWidth { get; set; }

        public int BorderLeftWidth { get; set; }

        public int BorderRightWidth { get; set; }
    }

    public class ColorEx
    {
        public Color Color { get; set; }

        public eColorSchemePart ColorSchemePart { get; set; }

        public int Alpha { get; set; }
    }

    public class ItemStyle
    {
        private readonly ColorEx backColor1 = new ColorEx();
        private readonly ColorEx backColor2 = new ColorEx();
        private readonly ColorEx borderColor = new ColorEx();
        private readonly ColorEx foreColor = new ColorEx();

        public ColorEx BackColor1
        {
            get { return this.backColor1; }
        }

        public ColorEx BackColor2
        {
            get { return this.backColor2; }
        }

        public ColorEx BorderColor
        {
            get { return this.borderColor; }
        }

        public ColorEx ForeColor
        {
            get { return this.foreColor; }
        }

        public StringAlignment Alignment { get; set; }

        public eBorderType Border { get; set; }

        public eBorderSide BorderSide { get; set; }

        public int BorderWidth { get; set; }

        public eCornerType CornerType { get; set; }

        public int GradientAngle { get; set; }

        public bool WordWrap { get; set; }

        public Font Font { get; set; }
    }

    public enum eCornerType
    {
        Inherit,
        Square,
        Rounded,
        Diagonal
    }

    public enum eButtonColor
    {
        None,
        Flat,
        Magenta,
        OrangeWithBackground
    }

    public enum eButtonStyle
    {
        Default,
        TextOnlyAlways,
        ImageAndText
    }

    public enum eDotNetBarStyle
    {
        OfficeXP,
        Office2003,
        VS2005,
        Office2007,
        Office2010,
        Windows7,
        StyleManagerControlled,
        Metro,
        Office2013,
        OfficeMobile2014,
        Office2016,
        Office
    }

    public enum eStyle
    {
        Office2007Blue,
        Office2010Silver,
        Windows7Blue,
        Metro,
        Office2016
    }

    [Flags]
    public enum eBorderSide
    {
        None = 0,
        Left = 1,
        Right = 2,
        Top = 4,
        Bottom = 8,
        All = 15
    }

    public enum eBorderType
    {
        None,
        SingleLine,
        DoubleLine,
        Raised,
        Sunken,
        Etched,
        Bump
    }

    public enum eStyleBorderType
    {
        None,
        Solid,
        Dash,
        Dot,
        DashDot,
        DashDotDot,
        Double,
        Etched
    }

    public enum eColorSchemePart
    {
        None,
        BarBackground,
        BarBackground2,
        BarDockedBorder,
        ItemCheckedBackground,
        ItemPressedBackground,
        ItemText,
        MenuBackground,
        PanelBackground,
        PanelBackground2,
        PanelBorder,
        PanelText
    }

    public enum eGrabHandleStyle
    {
        None,
        Caption
    }

    public enum eHotTrackingStyle
    {
        Default,
        None,
        Color,
        Image
    }

    public enum eItemAlignment
    {
        Near,
        Center,
        Far
    }

    public enum eLayoutType
    {
        Toolbar,
        TaskList,
        DockContainer
    }

    public enum eOrientation
    {
        Horizontal,
        Vertical
    }

    public enum eShortcut
    {
        None,
        F1,
        Ins,
        Del,
        CtrlA,
        CtrlC,
        CtrlV,
        CtrlX,
        CtrlY,
        CtrlZ,
        AltDown
    }

    public enum eSplitterStyle
    {
        Default,
        Mozilla
    }

    public enum eTabLayoutType
    {
        FitContainer,
        FixedWithNavigationBox,
        MultilineNoNavigationBox,
        MultilineWithNavigationBox
    }

    public enum eTabStripAlignment
    {
        Top,
        Bottom,
        Left,
        Right
    }

    public enum eTabStripStyle
    {
        Flat,
        Office2007Document,
        SimulatedTheme,
        Metro
    }

    public enum eTooltipColor
    {
        System,
        Lemon
    }

    public enum eToastPosition
    {
        TopCenter,
        MiddleCenter,
        BottomCenter
    }

    public enum eToastGlowColor
    {
        None,
        Red
    }

    public enum eSliderLabelPosition
    {
        Left,
        Top,
        Right,
        Bottom
    }

    public enum eCircularProgressType
    {
        Line,
        Dot
    }

    public enum eProgressItemType
    {
        Standard,
        Marquee
    }

    public enum eDockSide
    {
        None,
        Left,
        Right,
        Top,
        Bottom,
        Document
    }
}

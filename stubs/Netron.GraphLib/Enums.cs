// Stand-in for Netron.GraphLib: the enumerations the callers pass to the diagram control.
namespace Netron.GraphLib
{
    public enum BasicShapeType
    {
        Rectangle,
        SimpleRectangle,
        RoundRectangle,
        RoundedRectangle,
        Ellipse,
        SimpleEllipse,
        OvalShape,
        Circle,
        Triangle,
        Diamond,
        CrossMark,
        Hexagon,
        TextLabel,
        CurveTextShape
    }

    public enum ConnectionEnd
    {
        NoEnds,
        LeftOpenArrow,
        RightOpenArrow,
        BothOpenArrow,
        LeftFilledArrow,
        RightFilledArrow,
        BothFilledArrow,
        ArrayNone,
        ArrayShapeTo,
        ArrayShapeFrom
    }

    public enum CanvasBackgroundType
    {
        FlatColor,
        Gradient,
        Image
    }

    public enum GraphLayoutAlgorithms
    {
        SpringEmbedder,
        Tree,
        Default
    }
}

// Stand-in for Syncfusion.Windows.Forms.Chart and Syncfusion.Drawing: the enumerations and style/axis objects
// that the result chart sets (styles hold their values; the ones the chart draws with are used by ChartControl).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Syncfusion.Drawing
{
    /// <summary>A solid fill colour.</summary>
    public class BrushInfo
    {
        public BrushInfo(Color color)
        {
            this.BackColor = color;
        }

        public Color BackColor { get; }
    }
}

namespace Syncfusion.Windows.Forms.Chart
{
    using Syncfusion.Drawing;

    public enum ChartSeriesType
    {
        Bar,
        Column,
        Pie
    }

    public enum ChartAxisRangeType
    {
        Auto,
        Set
    }

    public enum ChartSymbolShape
    {
        None,
        Circle,
        Triangle,
        Square
    }

    public enum MarkerStyle
    {
        Rectangle,
        Balloon
    }

    public enum ChartAccumulationLabelStyle
    {
        Inside,
        Outside,
        OutsideInColumn
    }

    public enum ChartSeriesSortingOrder
    {
        Ascending,
        Descending
    }

    public enum ChartSeriesSortingType
    {
        X,
        Y
    }

    public enum ChartCustomShape
    {
        Square,
        Circle
    }

    public enum LogLabelsDisplayMode
    {
        Default
    }

    /// <summary>An axis range: minimum, maximum and the step between labels.</summary>
    public class MinMaxInfo
    {
        public MinMaxInfo(double min, double max, double interval)
        {
            this.Min = min;
            this.Max = max;
            this.Interval = interval;
        }

        public double Min { get; }

        public double Max { get; }

        public double Interval { get; }
    }

    public class ChartLineInfo
    {
        public PenAlignment Alignment { get; set; }

        public Color Color { get; set; } = Color.Black;

        public float[] DashPattern { get; set; }

        public DashStyle DashStyle { get; set; }

        public float Width { get; set; } = 1f;

        public Color ForeColor
        {
            get { return this.Color; }
            set { this.Color = value; }
        }
    }

    public class ChartCustomShapeInfo
    {
        public ChartLineInfo Border { get; set; } = new ChartLineInfo();

        public Color Color { get; set; }

        public ChartCustomShape Type { get; set; }
    }

    public class ChartSymbolInfo
    {
        public Size Size { get; set; }
    }

    /// <summary>The style of a series or of one point.</summary>
    public class ChartStyleInfo
    {
        public string Text { get; set; }

        public string ToolTip { get; set; }

        public BrushInfo Interior { get; set; }

        public ChartLineInfo Border { get; } = new ChartLineInfo();

        public ChartSymbolInfo Symbol { get; } = new ChartSymbolInfo();

        public bool DisplayText { get; set; }

        public string AltTagFormat { get; set; }

        public bool DrawTextShape { get; set; }

        public ChartCustomShapeInfo TextShape { get; set; }
    }

    public class ChartFancyToolTipInfo
    {
        public ChartLineInfo Border { get; } = new ChartLineInfo();

        public ChartSymbolShape Symbol { get; set; }

        public Color ForeColor { get; set; }

        public Color BackColor { get; set; }

        public MarkerStyle Style { get; set; }
    }

    public class ChartPieConfigItem
    {
        public ChartAccumulationLabelStyle LabelStyle { get; set; }
    }

    public class ChartConfigItems
    {
        public ChartPieConfigItem PieItem { get; } = new ChartPieConfigItem();
    }

    public class ChartPoint
    {
        public ChartPoint(string category, double y)
        {
            this.Category = category;
            this.Y = y;
        }

        public string Category { get; }

        public double Y { get; }
    }

    public class ChartPointCollection : List<ChartPoint>
    {
        public void Add(string category, double y)
        {
            this.Add(new ChartPoint(category, y));
        }
    }

    /// <summary>The per-point styles of a series, created on first use.</summary>
    public class ChartStyleCollection
    {
        private readonly Dictionary<int, ChartStyleInfo> styles = new Dictionary<int, ChartStyleInfo>();

        public ChartStyleInfo this[int index]
        {
            get
            {
                ChartStyleInfo s;
                if (!this.styles.TryGetValue(index, out s))
                {
                    s = new ChartStyleInfo();
                    this.styles[index] = s;
                }
                return s;
            }
        }

        internal ChartStyleInfo Find(int index)
        {
            ChartStyleInfo s;
            return this.styles.TryGetValue(index, out s) ? s : null;
        }
    }

    public class ChartSeries
    {
        public string Name { get; set; } = "";

        public ChartSeriesType Type { get; set; }

        public ChartPointCollection Points { get; } = new ChartPointCollection();

        public ChartStyleInfo Style { get; } = new ChartStyleInfo();

        public ChartStyleCollection Styles { get; } = new ChartStyleCollection();

        public ChartFancyToolTipInfo FancyToolTip { get; } = new ChartFancyToolTipInfo();

        public ChartConfigItems ConfigItems { get; } = new ChartConfigItems();

        public int Resolution { get; set; }

        public bool ShowTicks { get; set; }

        public bool OptimizePiePointPositions { get; set; }

        public bool SortPoints { get; set; }

        public ChartSeriesSortingOrder SortOrder { get; set; }

        public ChartSeriesSortingType SortBy { get; set; }
    }

    public class ChartSeriesCollection : List<ChartSeries>
    {
    }

    public class ChartGridLineInfo
    {
        public Color ForeColor { get; set; } = Color.LightGray;
    }

    public class ChartAxis
    {
        public bool LabelRotate { get; set; }

        public StringAlignment LabelAlignment { get; set; } = StringAlignment.Center;

        public int LabelRotateAngle { get; set; }

        public ChartGridLineInfo GridLineType { get; } = new ChartGridLineInfo();

        public ChartAxisRangeType RangeType { get; set; }

        public MinMaxInfo Range { get; set; }

        public LogLabelsDisplayMode LogLabelsDisplayMode { get; set; }

        public bool Margin { get; set; }
    }

    public class ChartMargins
    {
        public int Left { get; set; } = 10;

        public int Top { get; set; } = 10;

        public int Right { get; set; } = 10;

        public int Bottom { get; set; } = 10;
    }

    public class ChartArea
    {
        public Point CursorLocation { get; set; }

        public bool CursorReDraw { get; set; }
    }

    public class ChartLegend
    {
        public bool Visible { get; set; } = true;

        public Point Location { get; set; }
    }

    public class ChartTitle
    {
        public string Name { get; set; } = "";

        public string Text { get; set; } = "";
    }

    public class ChartTitleCollection : List<ChartTitle>
    {
    }
}

namespace Syncfusion.XlsIO
{
    // 001_AhpCtrl imports this namespace but uses no type from it.
    internal static class NamespaceMarker
    {
    }
}

namespace Syncfusion.Windows.Forms.Spreadsheet
{
    // 001_AhpCtrl imports this namespace but uses no type from it.
    internal static class NamespaceMarker
    {
    }
}

// Stand-in for DevComponents' MicroChart (pie chart type only) and MicroCharts.PieMicroChartStyle: a small drawn pie of its
// data points, written from the project's calls.
namespace DevComponents.DotNetBar
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using DevComponents.DotNetBar.MicroCharts;

    public enum eMicroChartType
    {
        Line,
        Pie
    }

    public class MicroChart : Control
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();
        private readonly PieMicroChartStyle pieChartStyle = new PieMicroChartStyle();
        private List<double> dataPoints = new List<double>();

        public MicroChart()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
        }

        public ElementStyle BackgroundStyle
        {
            get { return this.backgroundStyle; }
        }

        public object PieChartStyle
        {
            get { return this.pieChartStyle; }
        }

        public bool AnimationEnabled { get; set; }

        public eMicroChartType ChartType { get; set; }

        public eDotNetBarStyle Style { get; set; }

        public bool TrackChartPoints { get; set; }

        public List<double> DataPoints
        {
            get { return this.dataPoints; }
            set
            {
                this.dataPoints = value ?? new List<double>();
                this.Invalidate();
            }
        }

        /// <summary>Draws each data point as a slice in proportion to the sum, in the slice colours by index.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            double total = 0;
            foreach (double point in this.dataPoints)
            {
                total += Math.Max(0, point);
            }
            if (total <= 0)
            {
                return;
            }
            float size = Math.Min(this.ClientSize.Width, this.ClientSize.Height) - 2;
            RectangleF r = new RectangleF((this.ClientSize.Width - size) / 2, (this.ClientSize.Height - size) / 2, size, size);
            float start = -90;
            for (int i = 0; i < this.dataPoints.Count; i++)
            {
                float sweep = (float)(360 * Math.Max(0, this.dataPoints[i]) / total);
                Color color = this.pieChartStyle.SliceColors[i % this.pieChartStyle.SliceColors.Count];
                using (SolidBrush brush = new SolidBrush(color))
                {
                    e.Graphics.FillPie(brush, r.X, r.Y, r.Width, r.Height, start, sweep);
                }
                start += sweep;
            }
            if (this.pieChartStyle.SliceOutlineColor.A > 0)
            {
                using (Pen pen = new Pen(this.pieChartStyle.SliceOutlineColor))
                {
                    e.Graphics.DrawEllipse(pen, r);
                }
            }
        }
    }
}

namespace DevComponents.DotNetBar.MicroCharts
{
    using System.Collections.Generic;
    using System.Drawing;

    public class PieMicroChartStyle
    {
        private readonly List<Color> sliceColors = new List<Color> { Color.SteelBlue, Color.Orange, Color.SeaGreen, Color.IndianRed };

        public List<Color> SliceColors
        {
            get { return this.sliceColors; }
        }

        public Color SliceOutlineColor { get; set; }
    }
}

// Stand-in for Syncfusion.Windows.Forms.Chart.ChartControl: draws the bar, column or pie series of the points the
// caller adds (per-point colours, value labels, sorting, title, axis range) and saves the picture to a file.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Chart
{
    public class ChartControl : Control
    {
        private static readonly Color[] Palette =
        {
            Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple, Color.DarkOrange,
            Color.CadetBlue, Color.OliveDrab
        };

        public ChartControl()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            this.BackColor = Color.White;
            this.Title = new ChartTitle();
        }

        public ChartSeriesCollection Series { get; } = new ChartSeriesCollection();

        public ChartAxis PrimaryXAxis { get; } = new ChartAxis();

        public ChartAxis PrimaryYAxis { get; } = new ChartAxis();

        public ChartMargins ChartAreaMargins { get; } = new ChartMargins();

        public ChartArea ChartArea { get; } = new ChartArea();

        public ChartLegend Legend { get; } = new ChartLegend();

        public ChartTitle Title { get; set; }

        public ChartTitleCollection Titles { get; } = new ChartTitleCollection();

        public bool ShowToolTips { get; set; }

        public double ZoomFactorX { get; set; } = 1d;

        public double ZoomFactorY { get; set; } = 1d;

        public bool AddRandomSeries { get; set; }

        public bool EnableXZooming { get; set; }

        public bool EnableYZooming { get; set; }

        public bool EnableMouseRotation { get; set; }

        public string DataSourceName { get; set; }

        public bool IsWindowLess { get; set; }

        public object Localize { get; set; }

        public bool ShowScrollBars { get; set; }

        public void Redraw(bool repaint)
        {
            this.Invalidate();
            if (repaint)
                this.Update();
        }

        /// <summary>Saves the chart as drawn at the control's size; the format follows the extension (PNG when unknown).</summary>
        public void SaveImage(string fileName)
        {
            int w = Math.Max(1, this.Width), h = Math.Max(1, this.Height);
            using (Bitmap bmp = new Bitmap(w, h))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                    this.Render(g, new Rectangle(0, 0, w, h));
                string ext = Path.GetExtension(fileName).ToLowerInvariant();
                ImageFormat format = ext == ".jpg" || ext == ".jpeg" ? ImageFormat.Jpeg
                    : ext == ".bmp" ? ImageFormat.Bmp
                    : ext == ".gif" ? ImageFormat.Gif
                    : ext == ".emf" ? ImageFormat.Emf
                    : ImageFormat.Png;
                bmp.Save(fileName, format == ImageFormat.Emf ? ImageFormat.Png : format);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            this.Render(e.Graphics, this.ClientRectangle);
            base.OnPaint(e);
        }

        private void Render(Graphics g, Rectangle bounds)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Brush back = new SolidBrush(this.BackColor))
                g.FillRectangle(back, bounds);
            Rectangle area = bounds;
            string title = !string.IsNullOrEmpty(this.Text) ? this.Text : this.Title != null ? this.Title.Text : "";
            if (!string.IsNullOrEmpty(title))
            {
                using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center })
                using (Brush fore = new SolidBrush(this.ForeColor))
                    g.DrawString(title, this.Font, fore, new RectangleF(bounds.X, bounds.Y + 4, bounds.Width, this.Font.Height + 2), sf);
                area.Y += this.Font.Height + 8;
                area.Height -= this.Font.Height + 8;
            }
            area = new Rectangle(area.X + this.ChartAreaMargins.Left, area.Y + this.ChartAreaMargins.Top,
                area.Width - this.ChartAreaMargins.Left - this.ChartAreaMargins.Right,
                area.Height - this.ChartAreaMargins.Top - this.ChartAreaMargins.Bottom);
            if (area.Width <= 10 || area.Height <= 10)
                return;
            foreach (ChartSeries series in this.Series)
            {
                List<int> order = Ordered(series);
                if (order.Count == 0)
                    continue;
                if (series.Type == ChartSeriesType.Pie)
                    this.DrawPie(g, area, series, order);
                else
                    this.DrawBars(g, area, series, order, series.Type == ChartSeriesType.Bar);
            }
        }

        /// <summary>Point indexes in drawing order (sorted when the series asks for it).</summary>
        private static List<int> Ordered(ChartSeries series)
        {
            List<int> order = new List<int>();
            for (int i = 0; i < series.Points.Count; i++)
                order.Add(i);
            if (series.SortPoints)
            {
                order.Sort((a, b) =>
                {
                    int c = series.SortBy == ChartSeriesSortingType.Y
                        ? series.Points[a].Y.CompareTo(series.Points[b].Y)
                        : string.CompareOrdinal(series.Points[a].Category, series.Points[b].Category);
                    if (c == 0)
                        c = a.CompareTo(b);
                    return series.SortOrder == ChartSeriesSortingOrder.Descending ? -c : c;
                });
            }
            return order;
        }

        private static Color ColorOf(ChartSeries series, int index)
        {
            ChartStyleInfo s = series.Styles.Find(index);
            if (s != null && s.Interior != null)
                return s.Interior.BackColor;
            if (series.Style.Interior != null)
                return series.Style.Interior.BackColor;
            return Palette[index % Palette.Length];
        }

        private static string LabelOf(ChartSeries series, int index)
        {
            ChartStyleInfo s = series.Styles.Find(index);
            if (s != null && s.Text != null)
                return s.Text;
            return series.Points[index].Y.ToString("0.###");
        }

        private static Color BorderOf(ChartSeries series, int index)
        {
            ChartStyleInfo s = series.Styles.Find(index);
            return s != null ? s.Border.Color : series.Style.Border.Color;
        }

        private void DrawBars(Graphics g, Rectangle area, ChartSeries series, List<int> order, bool horizontal)
        {
            ChartAxis valueAxis = horizontal ? this.PrimaryXAxis : this.PrimaryYAxis;
            double min = 0, max = 0;
            foreach (ChartPoint p in series.Points)
            {
                min = Math.Min(min, p.Y);
                max = Math.Max(max, p.Y);
            }
            double interval = 0;
            if (valueAxis.RangeType == ChartAxisRangeType.Set && valueAxis.Range != null)
            {
                min = valueAxis.Range.Min;
                max = valueAxis.Range.Max;
                interval = valueAxis.Range.Interval;
            }
            if (max <= min)
                max = min + 1;
            if (interval <= 0)
                interval = (max - min) / 5;

            // room for category labels on the category axis and values on the value axis
            int labelRoom = horizontal ? Math.Min(area.Width / 3, 160) : 40;
            Rectangle plot = horizontal
                ? new Rectangle(area.X + labelRoom, area.Y, area.Width - labelRoom, area.Height - 20)
                : new Rectangle(area.X + 45, area.Y, area.Width - 45, area.Height - labelRoom);
            if (plot.Width <= 0 || plot.Height <= 0)
                return;
            Func<double, float> scale = v => (float)((Math.Max(min, Math.Min(max, v)) - min) / (max - min));

            using (Pen gridPen = new Pen(valueAxis.GridLineType.ForeColor))
            using (Brush textBrush = new SolidBrush(this.ForeColor))
            {
                for (double v = min; v <= max + interval / 1000; v += interval)
                {
                    float t = scale(v);
                    string text = v.ToString("0.##");
                    if (horizontal)
                    {
                        float x = plot.X + t * plot.Width;
                        g.DrawLine(gridPen, x, plot.Y, x, plot.Bottom);
                        g.DrawString(text, this.Font, textBrush, x - 10, plot.Bottom + 2);
                    }
                    else
                    {
                        float y = plot.Bottom - t * plot.Height;
                        g.DrawLine(gridPen, plot.X, y, plot.Right, y);
                        g.DrawString(text, this.Font, textBrush, area.X, y - this.Font.Height / 2f);
                    }
                }
                g.DrawRectangle(Pens.Gray, plot);

                int n = order.Count;
                float slot = (horizontal ? plot.Height : plot.Width) / (float)n;
                float thickness = slot * 0.6f;
                for (int k = 0; k < n; k++)
                {
                    int i = order[k];
                    ChartPoint p = series.Points[i];
                    float zero = scale(0), end = scale(p.Y);
                    RectangleF bar;
                    if (horizontal)
                    {
                        float y = plot.Y + k * slot + (slot - thickness) / 2;
                        float x0 = plot.X + Math.Min(zero, end) * plot.Width;
                        bar = new RectangleF(x0, y, Math.Max(1, Math.Abs(end - zero) * plot.Width), thickness);
                        RectangleF cat = new RectangleF(area.X, plot.Y + k * slot, labelRoom - 4, slot);
                        using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
                            g.DrawString(p.Category, this.Font, textBrush, cat, sf);
                    }
                    else
                    {
                        float x = plot.X + k * slot + (slot - thickness) / 2;
                        float y0 = plot.Bottom - Math.Max(zero, end) * plot.Height;
                        bar = new RectangleF(x, y0, thickness, Math.Max(1, Math.Abs(end - zero) * plot.Height));
                        this.DrawCategoryLabel(g, textBrush, p.Category, plot.X + k * slot + slot / 2, plot.Bottom + 2);
                    }
                    using (Brush fill = new SolidBrush(ColorOf(series, i)))
                        g.FillRectangle(fill, bar);
                    Color border = BorderOf(series, i);
                    if (border.A > 0)
                    {
                        using (Pen bp = new Pen(border, Math.Max(1f, series.Style.Border.Width)))
                            g.DrawRectangle(bp, bar.X, bar.Y, bar.Width, bar.Height);
                    }
                    if (series.Style.DisplayText)
                    {
                        string label = LabelOf(series, i);
                        SizeF size = g.MeasureString(label, this.Font);
                        PointF at = horizontal
                            ? new PointF(bar.Right + 3, bar.Y + (bar.Height - size.Height) / 2)
                            : new PointF(bar.X + (bar.Width - size.Width) / 2, bar.Y - size.Height - 1);
                        g.DrawString(label, this.Font, textBrush, at);
                    }
                }
            }
        }

        private void DrawCategoryLabel(Graphics g, Brush brush, string text, float x, float y)
        {
            if (!this.PrimaryXAxis.LabelRotate || this.PrimaryXAxis.LabelRotateAngle == 0)
            {
                SizeF s = g.MeasureString(text, this.Font);
                g.DrawString(text, this.Font, brush, x - s.Width / 2, y);
                return;
            }
            GraphicsState state = g.Save();
            g.TranslateTransform(x, y);
            g.RotateTransform(this.PrimaryXAxis.LabelRotateAngle);
            SizeF size = g.MeasureString(text, this.Font);
            g.DrawString(text, this.Font, brush, -size.Width, 0);
            g.Restore(state);
        }

        private void DrawPie(Graphics g, Rectangle area, ChartSeries series, List<int> order)
        {
            double total = 0;
            foreach (ChartPoint p in series.Points)
                total += Math.Abs(p.Y);
            if (total <= 0)
                return;
            bool labels = series.Style.DisplayText;
            int room = labels ? Math.Min(area.Width, area.Height) / 4 : 0;
            int d = Math.Max(10, Math.Min(area.Width, area.Height) - 2 * room);
            RectangleF pie = new RectangleF(area.X + (area.Width - d) / 2f, area.Y + (area.Height - d) / 2f, d, d);
            PointF center = new PointF(pie.X + d / 2f, pie.Y + d / 2f);
            float start = -90f;
            using (Brush textBrush = new SolidBrush(this.ForeColor))
            {
                foreach (int i in order)
                {
                    float sweep = (float)(Math.Abs(series.Points[i].Y) / total * 360.0);
                    using (Brush fill = new SolidBrush(ColorOf(series, i)))
                        g.FillPie(fill, pie.X, pie.Y, pie.Width, pie.Height, start, sweep);
                    Color border = BorderOf(series, i);
                    if (border.A > 0)
                    {
                        using (Pen bp = new Pen(border))
                            g.DrawPie(bp, pie.X, pie.Y, pie.Width, pie.Height, start, sweep);
                    }
                    if (labels)
                    {
                        double mid = (start + sweep / 2) * Math.PI / 180;
                        float r = d / 2f;
                        PointF edge = new PointF(center.X + (float)(r * Math.Cos(mid)), center.Y + (float)(r * Math.Sin(mid)));
                        PointF outside = new PointF(center.X + (float)((r + 12) * Math.Cos(mid)), center.Y + (float)((r + 12) * Math.Sin(mid)));
                        if (series.ShowTicks)
                            g.DrawLine(Pens.Gray, edge, outside);
                        string label = LabelOf(series, i);
                        SizeF size = g.MeasureString(label, this.Font);
                        float x = Math.Cos(mid) >= 0 ? outside.X + 2 : outside.X - size.Width - 2;
                        g.DrawString(label, this.Font, textBrush, x, outside.Y - size.Height / 2);
                    }
                    start += sweep;
                }
            }
        }
    }
}
